/*
 * Starts the app on a simulated Device and signs in through its username and password fields, with
 * one local service server shared by every test. The static constructor starts that server once,
 * on a port from FreePort, before the first Start. Start routes the app's web requests to that
 * server by setting the process-wide default proxy. Tests run one at a time, so this shared proxy
 * and other global state are not raced.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Android;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ToGoForAndroid.Tests
{
	// A fresh device on an empty data folder, the app reaching the web service stand-in through the proxy setting.
	static class Phone
	{
		static readonly int Port = FreePort();
		static readonly WebProxy Service = new WebProxy("http://127.0.0.1:" + Port);

		static Phone() => new global::iPhoneService.Server(Port, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.xml")).Start();

		internal static Device Start(bool tablet = false, string dataDir = null)
		{
			// Set again on every start because a test may replace the process-wide proxy, as the
			// service-down test does.
			WebRequest.DefaultWebProxy = Service;
			// A new temporary folder per call gives each device empty data, unless the caller
			// passes a folder to reuse.
			var device = new Device(typeof(MainActivity).Assembly, tablet, dataDir ?? Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()));
			device.Launch();
			return device;
		}

		internal static string SignIn(this Device device, string username, string password)
		{
			device.Run("type username " + username);
			device.Run("type password " + password);
			return device.Run("tap myButton");
		}

		internal static int FreePort()
		{
			// Port 0 lets the system choose an unused loopback port, and stopping the listener at
			// once leaves that port free to hand out.
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			var port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}
	}
}
