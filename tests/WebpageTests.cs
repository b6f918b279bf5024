/*
 * Exercises the web page screen reached from the home screen's locker button. It covers the
 * classroom exit prompt, the page closing by up, about:blank or window close, links loading in
 * place, file upload, rotation and landscape tablets. Locker gives each test a signed-in device
 * already on that page.
 */
using Xunit;

namespace ToGoForAndroid.Tests
{
	public class WebpageTests
	{
		/// <summary>
		/// A command following a link inside the page, shared by the in-place and rotate tests.
		/// </summary>
		const string Next = "link http://www.homeworkhelp.example/next";

		/// <summary>
		/// Signs in as ann and taps the locker button, so the returned device shows the web page.
		/// </summary>
		static Android.Device Locker()
		{
			var phone = Phone.Start();
			phone.SignIn("ann", "ann-pass");
			phone.Run("tap HomeLockerButton");
			return phone;
		}

		[Fact]
		public void ClassroomAsksBeforeExit()
		{
			var phone = Locker();
			phone.Run("link http://www.homeworkhelp.example/Classroom/HTML5/room");

			Assert.Contains("dialog: Exit Classroom? | Are you sure you want to exit the classroom? This will disconnect you from your tutor. | [Exit] [Cancel]",
				phone.Run("back"));
			// Cancel keeps the classroom page loaded, so back is pressed again to raise the prompt
			// before Exit.
			Assert.Contains("web: http://www.homeworkhelp.example/Classroom/HTML5/room\n", phone.Run("press Cancel"));
			phone.Run("back");
			Assert.StartsWith("[Tutor.com - Home]", phone.Run("press Exit"));
		}

		[Fact]
		public void UpClosesThePageOutsideTheClassroom()
		{
			// Outside the classroom, up closes the page at once with no prompt.
			Assert.StartsWith("[Tutor.com - Home]", Locker().Run("up"));
		}

		[Fact]
		public void LinksLoadInPlaceAndAboutBlankCloses()
		{
			var phone = Locker();

			// The title bar still shows the locker page with a back arrow while the link's address
			// loads in the same view.
			Assert.Contains("[< Tutor.com - Locker] portrait\nwebViewPlaceholder\nweb: http://www.homeworkhelp.example/next\n", phone.Run(Next));
			Assert.StartsWith("[Tutor.com - Home]", phone.Run("link about:blank"));
		}

		[Fact]
		public void UploadHandsThePickedFileOrNothing()
		{
			var phone = Locker();

			Assert.Contains("other app: chooser \"File Chooser\" for image/*", phone.Run("upload"));
			Assert.Contains("page received: file:///tmp/photo.png", phone.Run("pick /tmp/photo.png"));
			phone.Run("upload");
			// Cancelling the chooser still answers the page, with nothing.
			Assert.Contains("page received: nothing", phone.Run("cancel"));
		}

		[Fact]
		public void WindowCloseClosesThePage()
		{
			Assert.StartsWith("[Tutor.com - Home]", Locker().Run("close"));
		}

		[Fact]
		public void RotateKeepsThePage()
		{
			var phone = Locker();
			phone.Run(Next);

			// The followed link's address survives rotation instead of the locker page reloading.
			Assert.Contains("[< Tutor.com - Locker] portrait\nwebViewPlaceholder\nweb: http://www.homeworkhelp.example/next\n", phone.Run("rotate"));
		}

		[Fact]
		public void TabletShowsEveryScreenInLandscape()
		{
			// A tablet device is expected in landscape from the first screen onward.
			var phone = Phone.Start(tablet: true);

			Assert.StartsWith("[LearnHub To Go] landscape", phone.Screen());
			Assert.StartsWith("[Tutor.com - Home] landscape", phone.SignIn("ann", "ann-pass"));
		}
	}
}
