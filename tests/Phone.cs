using System;
using System.IO;
using Android;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ToGoForAndroid.Tests
{
	// A fresh device on an empty data folder.
	static class Phone
	{
		internal static Device Start(bool tablet = false, string dataDir = null)
		{
			var device = new Device(typeof(MainActivity).Assembly, tablet, dataDir ?? Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()));
			device.Launch();
			return device;
		}
	}
}
