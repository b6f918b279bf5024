using Xunit;

namespace ToGoForAndroid.Tests
{
	public class SignInTests
	{
		[Fact]
		public void NoAccountLinkOpensTheBrowser()
		{
			var screen = Phone.Start().Run("tap noaccount");

			Assert.Contains("other app: browser opens http://www.learnhub.example", screen);
		}
	}
}
