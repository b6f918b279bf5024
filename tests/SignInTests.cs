/*
 * Checks the sign-in screen: the no-account link, each account reaching its own server path, the
 * invalid and unreachable dialogs, saved credentials on the next start, and the exception dialog.
 */
using System;
using System.Net;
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

		[Fact]
		public void SignInOpensHomeOnTheProgramsServer()
		{
			Assert.Contains("HomeLabel7: Welcome to Tutor.com, Ann Lee!", Phone.Start().SignIn("ann", "ann-pass"));
			// ServerPath is global, so it is checked right after each sign-in, before the next
			// device changes it.
			Assert.Equal(Global.WWWServerPath, Global.ServerPath);

			Assert.Contains("HomeLabel7: Welcome to Tutor.com, Bob Diaz!", Phone.Start().SignIn("bob", "bob-pass"));
			Assert.Equal(Global.LHHServerPath, Global.ServerPath);
		}

		[Fact]
		public void WrongOrEmptyPasswordSaysInvalid()
		{
			var phone = Phone.Start();

			Assert.Contains("dialog: Invalid Username/Password | Please try again. | [OK]", phone.SignIn("ann", "wrong"));
			// Pressing OK must return to the sign-in screen with no dialog left over.
			var screen = phone.Run("press OK");
			Assert.StartsWith("[LearnHub To Go]", screen);
			Assert.DoesNotContain("dialog:", screen);
			// An empty password gets the same dialog as a wrong one.
			Assert.Contains("dialog: Invalid Username/Password", phone.SignIn("ann", ""));
		}

		[Fact]
		public void ServiceDownSaysUnableToConnect()
		{
			var phone = Phone.Start();
			// No server listens on a freshly freed port, so the sign-in request fails; the next
			// Phone.Start restores the shared proxy.
			WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + Phone.FreePort());

			Assert.Contains("dialog: Unable to Connect |", phone.SignIn("ann", "ann-pass"));
		}

		[Fact]
		public void NextStartFillsInTheLastSignIn()
		{
			// Both starts use this folder, so the second device sees what the first one saved at
			// sign-in.
			var dataDir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString());
			Phone.Start(dataDir: dataDir).SignIn("ann", "ann-pass");

			var screen = Phone.Start(dataDir: dataDir).Screen();

			Assert.Contains("username: ann\npassword: ann-pass\n", screen);
		}

		[Fact]
		public void ShowExceptionShowsItsText()
		{
			var phone = Phone.Start();

			// Called directly with a new MainActivity, yet the dialog is expected on the started
			// device's screen.
			Global.ShowException(new MainActivity(), new InvalidOperationException("lost"));

			Assert.Contains("dialog: Exception Occurred | An unexpected error has occurred: System.InvalidOperationException: lost | [OK]", phone.Screen());
		}
	}
}
