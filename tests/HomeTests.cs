/*
 * Drive the app end to end through Phone, signing a user in and checking the text screen after
 * each command. The tests cover home buttons opening account pages in a web view, back and sign
 * out, which buttons each user sees, and browsing the Skills Center down to a resource. One test
 * replaces WebRequest.DefaultWebProxy with a recorder to see that service calls leave the test
 * thread.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using Xunit;

namespace ToGoForAndroid.Tests
{
	public class HomeTests
	{
		/// <summary>
		/// The query part expected at the end of every classroom URL built for ann.
		/// </summary>
		const string Ann = "UserGuid=0d6f5c2e-8a41-4b7e-9f3a-2c1e5b7d9a10";

		[Fact]
		public void HomeButtonsOpenTheirPages()
		{
			var phone = Phone.Start();
			phone.SignIn("ann", "ann-pass");

			foreach (var (button, title, path) in new[] {
				("HomeClassroomButton", "Classroom", "account%2F"), ("HomeFavoritesButton", "Favorites", "account%2Ffavorite.aspx"),
				("HomePreviousSessionsButton", "Previous Sessions", "account%2Fprevious.aspx"), ("HomeLockerButton", "Locker", "account%2Flocker.aspx") })
			{
				var screen = phone.Run("tap " + button);
				Assert.StartsWith("[< Tutor.com - " + title + "]", screen);
				// Each path is percent-encoded, as account%2Ffavorite.aspx is for
				// account/favorite.aspx, because it is carried inside the u parameter.
				Assert.Contains("web: https://www.homeworkhelp.example/logininclassroom?u=" + path + "&Direct=1&" + Ann, screen);
				// Back closes the page, so the next tap starts from Home again.
				phone.Run("back");
			}
		}

		[Fact]
		public void BackStaysHomeAndSignOutReturnsToSignIn()
		{
			var phone = Phone.Start();
			phone.SignIn("ann", "ann-pass");

			Assert.StartsWith("[Tutor.com - Home]", phone.Run("back"));
			// HomeLabel0 is tapped as the sign-out control, and the screen returns to the sign-in
			// activity titled LearnHub To Go.
			Assert.StartsWith("[LearnHub To Go]", phone.Run("tap HomeLabel0"));
		}

		[Fact]
		public void HashedUserSeesOnlyLockerAndSkillsCenter()
		{
			var screen = Phone.Start().SignIn("bob", "bob-pass");

			Assert.DoesNotContain("HomeClassroomButton", screen);
			Assert.DoesNotContain("HomePreviousSessionsButton", screen);
			Assert.DoesNotContain("HomeFavoritesButton", screen);
			Assert.Contains("HomeLockerButton: Locker\nHomeSkillCenterButton: Skills Center\n", screen);
		}

		[Fact]
		public void SkillsCenterBrowsesDownToAResource()
		{
			var phone = Phone.Start();
			phone.SignIn("ann", "ann-pass");

			Assert.Contains("0. Study | Thousands of lessons, worksheets, study guides, and videos to help you.\n1. Test Prep | ",
				phone.Run("tap HomeSkillCenterButton"));
			Assert.Contains("[< Tutor.com - Study] portrait\n0. Algebra | Math\n1. Geometry | Math\n2. Biology | Science\n", phone.Run("item 0"));
			// The second column is the service's RC count of resources under each subtopic: 2 for
			// Linear Equations and 1 for Quadratics.
			Assert.Contains("[< Tutor.com - Algebra] portrait\n0. Linear Equations | 2 items\n1. Quadratics | 1 items\n", phone.Run("item 0"));
			Assert.Contains("0. Solving for x | Lesson - Video\n1. Slope Practice | Worksheet - PDF\n", phone.Run("item 0"));
			Assert.Contains("[< Slope Practice] portrait\nwebViewPlaceholder\nweb: http://www.homeworkhelp.example/resources/5002\n", phone.Run("item 1"));
		}

		[Fact]
		public void SkillsCenterCallsTheServiceOffTheMainThread()
		{
			var phone = Phone.Start();
			phone.SignIn("ann", "ann-pass");
			// Installed after sign-in, so only the requests from the Skills Center steps are
			// recorded.
			var proxy = new ThreadsProxy(WebRequest.DefaultWebProxy);
			WebRequest.DefaultWebProxy = proxy;
			phone.Run("tap HomeSkillCenterButton");

			Assert.StartsWith("[< Tutor.com - Study]", phone.Run("item 0"));
			Assert.NotEmpty(proxy.Threads);
			Assert.DoesNotContain(Thread.CurrentThread, proxy.Threads);
		}

		// Notes the thread of each web request that goes through it.
		sealed class ThreadsProxy : IWebProxy
		{
			readonly IWebProxy proxy;

			public ThreadsProxy(IWebProxy proxy) => this.proxy = proxy;

			public List<Thread> Threads { get; } = new List<Thread>();

			public ICredentials Credentials { get; set; }

			public Uri GetProxy(Uri destination)
			{
				Threads.Add(Thread.CurrentThread);
				return proxy.GetProxy(destination);
			}

			/// <summary>
			/// Never bypassed, so GetProxy is consulted, and a thread is noted, for every request.
			/// </summary>
			public bool IsBypassed(Uri host) => false;
		}

		[Fact]
		public void UpAndBackGoOneLevelBack()
		{
			var phone = Phone.Start();
			phone.SignIn("ann", "ann-pass");
			phone.Run("tap HomeSkillCenterButton");
			phone.Run("item 0");
			phone.Run("item 0");

			// After two items the screens run Home, SkillsCenter, Study, Algebra. Up leaves
			// Algebra for Study, back leaves Study, and up from SkillsCenter reaches Home.
			Assert.StartsWith("[< Tutor.com - Study]", phone.Run("up"));
			Assert.StartsWith("[< Tutor.com - SkillsCenter]", phone.Run("back"));
			Assert.StartsWith("[Tutor.com - Home]", phone.Run("up"));
		}

		[Fact]
		public void UserWithoutStudyGetsTestPrepTopics()
		{
			var phone = Phone.Start();
			phone.SignIn("bob", "bob-pass");

			Assert.Contains("0. Test Prep | Prepare for the SAT, ACT, standardized tests in all 50 states, and much more.\n1. Career | ",
				phone.Run("tap HomeSkillCenterButton"));
			Assert.Contains("0. SAT Math | SAT\n1. ACT Science | ACT\n", phone.Run("item 0"));
		}
	}
}
