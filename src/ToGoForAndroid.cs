/*
 * Builds the Android screens reached after sign-in: a home menu, a drill-down list of skill-center
 * resources, and an embedded web page viewer. HomeActivity reads the signed-in user's attributes
 * from the shared Global.UserDetails XML node. It opens pages through
 * Global.LaunchWebpageActivity, which passes a title and URL as intent extras to WebpageActivity.
 * SkillsCenterActivity starts new copies of itself, passing the XML fetched from the SOAP client
 * and a Level counter, so one activity class serves each step of the drill-down until a resource
 * URL is reached. Both base activities fix the screen orientation by screen size before their
 * subclasses build views.
 */
using System;
using System.Collections.Generic;

namespace ToGoForAndroid
{
	[global::Android.App.ActivityAttribute (Label="Tutor.com - Home")]
	public class HomeActivity : global::ToGoForAndroid.ZenverexActivity
	{
		public HomeActivity ()
		{
		}
		
		/// <summary>
		/// Reads DisplayName, userguid and IsHashed from Global.UserDetails, so that node must be
		/// set before this activity starts; if an attribute is missing, the indexer returns null
		/// and the .Value access throws.
		/// </summary>
		protected override void OnCreate (global::Android.OS.Bundle bundle)
		{
			base.OnCreate (bundle);

			this.SetContentView (Resource.Layout.Home);
			global::Android.Widget.TextView welcomeLabel = FindViewById <global::Android.Widget.TextView> (Resource.Id.HomeLabel7);
			welcomeLabel.Text = "Welcome to Tutor.com, " + Global.UserDetails.Attributes["DisplayName"].Value + "!";
			
			global::Android.Widget.TextView signOutLabel = FindViewById <global::Android.Widget.TextView> (Resource.Id.HomeLabel0);
			// Signing out just finishes this activity; Global.UserDetails is left unchanged.
			signOutLabel.Click += (object sender, global::System.EventArgs eventArgs) => {
				this.Finish ();
			};
			
			// Each web button builds its URL from Global.ServerPath plus a query whose u value is
			// a URL-encoded account path (%2F is '/'), so for Classroom u decodes to account/; the
			// userguid value is appended without encoding.
			global::Android.Widget.Button button = FindViewById <global::Android.Widget.Button> (Resource.Id.HomeClassroomButton);
			button.Click += (object sender, global::System.EventArgs eventArgs) => {
				Global.LaunchWebpageActivity (this,
					"Tutor.com - Classroom",
					Global.ServerPath + "?u=account%2F&Direct=1&UserGuid=" + Global.UserDetails.Attributes["userguid"].Value);
			};
			
			button = FindViewById <global::Android.Widget.Button> (Resource.Id.HomeFavoritesButton);
			button.Click += (object sender, global::System.EventArgs eventArgs) => {
				Global.LaunchWebpageActivity (this,
					"Tutor.com - Favorites",
					Global.ServerPath + "?u=account%2Ffavorite.aspx&Direct=1&UserGuid=" + Global.UserDetails.Attributes["userguid"].Value);
			};
			
			button = FindViewById <global::Android.Widget.Button> (Resource.Id.HomePreviousSessionsButton);
			button.Click += (object sender, global::System.EventArgs eventArgs) => {
				Global.LaunchWebpageActivity (this,
					"Tutor.com - Previous Sessions",
					Global.ServerPath + "?u=account%2Fprevious.aspx&Direct=1&UserGuid=" + Global.UserDetails.Attributes["userguid"].Value);
			};
			
			button = FindViewById <global::Android.Widget.Button> (Resource.Id.HomeLockerButton);
			button.Click += (object sender, global::System.EventArgs eventArgs) => {
				Global.LaunchWebpageActivity (this,
					"Tutor.com - Locker",
					Global.ServerPath + "?u=account%2Flocker.aspx&Direct=1&UserGuid=" + Global.UserDetails.Attributes["userguid"].Value);
			};
			
			// Started without extras, SkillsCenterActivity shows its top level, which it builds
			// from the user's SkillCenters flags.
			button = FindViewById <global::Android.Widget.Button> (Resource.Id.HomeSkillCenterButton);
			button.Click += (object sender, global::System.EventArgs eventArgs) => {
				StartActivity(typeof(SkillsCenterActivity));
			};

			// Only the exact string 1 counts as hashed; for such users the Classroom, Previous
			// Sessions and Favorites rows are set to Gone, which also frees their space, while
			// Locker and Skill Center stay visible.
			bool isHashed = Global.UserDetails.Attributes["IsHashed"].Value == "1";
			if (isHashed) {
				FindViewById<global::Android.Widget.LinearLayout>(Resource.Id.HomeClassroomLayout).Visibility = global::Android.Views.ViewStates.Gone;
				FindViewById<global::Android.Widget.LinearLayout>(Resource.Id.HomePreviousSessionsLayout).Visibility = global::Android.Views.ViewStates.Gone;
				FindViewById<global::Android.Widget.LinearLayout>(Resource.Id.HomeFavoritesLayout).Visibility = global::Android.Views.ViewStates.Gone;
			}
		}
		
		// Disable Back Button on this page
		public override void OnBackPressed()
		{
			// does nothing
		}
	}
	
	/// <summary>
	/// Holds process-wide static values shared by the activities, plus helpers for opening a web
	/// page and reporting an exception.
	/// </summary>
	public static class Global
	{
		/// <summary>
		/// The signed-in user's XML node; the activities read its DisplayName, userguid, IsHashed
		/// and SkillCenters attributes, and it stays null until assigned.
		/// </summary>
		public static System.Xml.XmlNode UserDetails;
		public static string LHHServerPath = "https://lhh.homeworkhelp.example/logininclassroom.aspx";
		public static string WWWServerPath = "https://www.homeworkhelp.example/logininclassroom";
		/// <summary>
		/// Has no initializer, so it is null until assigned; string concatenation treats null as
		/// empty, so the Home buttons would then produce a URL made of the query string alone.
		/// </summary>
		public static string ServerPath;
		public static string ApiServerPath = "http://www.homeworkhelp.example/";
		
		/// <summary>
		/// Creates a new SOAP client on each call, pointed at WebServices/iPhone.asmx under
		/// ApiServerPath.
		/// </summary>
		public static ToGoForAndroid.iPhoneService.iPhone GetIPhoneService()
		{
			return new ToGoForAndroid.iPhoneService.iPhone(ApiServerPath + "WebServices/iPhone.asmx");
		}
		
		/// <summary>
		/// The extra keys Title and Url must match the ones WebpageActivity reads in OnCreate and
		/// initUI.
		/// </summary>
		public static void LaunchWebpageActivity(global::Android.App.Activity Parent, string Title, string Url)
		{
			global::Android.Content.Intent webpageIntent = new global::Android.Content.Intent();
			webpageIntent.AddFlags (global::Android.Content.ActivityFlags.NewTask);
			webpageIntent.SetClass (Parent, typeof(WebpageActivity));
			webpageIntent.PutExtra ("Title", Title);
			webpageIntent.PutExtra ("Url", Url);
			Parent.StartActivity (webpageIntent);
		}
		
		/// <summary>
		/// Shows the exception's full ToString text, stack trace included, in a dialog whose OK
		/// button only dismisses it; act must be a running activity for the dialog to appear.
		/// </summary>
		public static void ShowException(Android.App.Activity act, Exception x)
		{
			Android.App.AlertDialog alert = new Android.App.AlertDialog.Builder(act).Create();
			alert.SetButton("OK", (s, e) => { });
			alert.SetTitle("Exception Occurred");
			alert.SetMessage("An unexpected error has occurred: " + x.ToString());
			alert.Show();
		}
	}

	/// <summary>
	/// Bit flags matching the numeric SkillCenters user attribute; for example, 5 is Study |
	/// Career, so the top-level list shows Study and Career but not Test Prep.
	/// </summary>
	[Flags]
	public enum SkillsCenters
	{
		None = 0,
		Career = 1,
		TestPrep = 2,
		Study = 4
	}
	
	/// <summary>
	/// Shows one level of the skill-center tree: level 0 lists the centers the user may use, levels
	/// 1 and 2 list topics and subtopics parsed from XML, and level 3 lists resources that open a
	/// web page when tapped.
	/// </summary>
	[global::Android.App.ActivityAttribute (Label="Tutor.com - SkillsCenter")]
	public class SkillsCenterActivity : global::ToGoForAndroid.ZenverexListActivity
	{
		/// <summary>
		/// Depth of this screen: 0 when started without a Level extra, otherwise the sender's level
		/// plus one.
		/// </summary>
		private int level;
		/// <summary>
		/// Backing list for the adapter; OnListItemClick indexes it by row position, so its order
		/// must match the displayed rows.
		/// </summary>
		private List<ResourceListItem> items = new List<ResourceListItem>();
		
		/// <summary>
		/// Id is the key sent to the next web-service call, TextValues supplies the row's two
		/// lines, and Url is set only for level-3 resources.
		/// </summary>
		class ResourceListItem
		{
			public string Id;
			public Tuple<string, string> TextValues;
			public string Url;
		}
		
		public SkillsCenterActivity()
		{ }
		
		protected override void OnCreate (global::Android.OS.Bundle bundle)
		{
			base.OnCreate (bundle);
			
			this.ActionBar.SetDisplayHomeAsUpEnabled(true);
			
			// The sender passes its own level, so tapping a row on a level-1 screen sends 1 and
			// the new screen becomes level 2.
			if (this.Intent.HasExtra("Level"))
				level = this.Intent.GetIntExtra("Level", 0) + 1;
			
			if (this.Intent.HasExtra("Title"))
				Title = "Tutor.com - " + this.Intent.GetStringExtra("Title");
			
			// The expected XML root differs by level (subjects, topic, resources); an element
			// missing an attribute read below makes .Value throw.
			if (this.Intent.HasExtra("Xml"))
			{
				System.Xml.XmlDocument xml = new System.Xml.XmlDocument();
				xml.LoadXml(this.Intent.GetStringExtra("Xml"));
				if (level == 1)
				{
					// Flattens two levels: each grandchild becomes a row whose second line is its
					// parent group's N attribute; the foreach casts every child to XmlElement, so
					// all child nodes must be elements.
					foreach (System.Xml.XmlElement e in xml["subjects"].ChildNodes)
						foreach (System.Xml.XmlElement f in e.ChildNodes)
							items.Add(
								new ResourceListItem {
									Id = f.Attributes["ID"].Value,
									TextValues = new Tuple<string,string>(
										f.Attributes["N"].Value,
										e.Attributes["N"].Value
									)
								}
							);
				}
				else if (level == 2)
				{
					// The second line is the RC attribute with " items" appended; for example,
					// RC=12 gives "12 items".
					foreach (System.Xml.XmlNode e in xml["topic"].ChildNodes)
						items.Add(
							new ResourceListItem {
								Id = e.Attributes["ID"].Value,
								TextValues = new Tuple<string,string>(
									e.Attributes["N"].Value,
									e.Attributes["RC"].Value + " items"
								)
							}
						);
				}
				else if (level == 3)
				{
					// The second line joins D and S with " - "; the URL is kept so that a tap at
					// this level opens it instead of fetching more data.
					foreach (System.Xml.XmlNode e in xml["resources"].ChildNodes)
						items.Add(
							new ResourceListItem {
								Id = e.Attributes["ID"].Value,
								TextValues = new Tuple<string,string>(
									e.Attributes["N"].Value,
									e.Attributes["D"].Value + " - " + e.Attributes["S"].Value
								),
								Url = e.Attributes["URL"].Value
							}
						);
				}
			}
			else
			{
				// Convert.ToInt32 throws on a non-numeric attribute; rows are added in the order
				// Study, Test Prep, Career, with Ids 0, 1 and 2, which the click handler passes to
				// GetTopicsXMLByType.
				int skillCenters = Convert.ToInt32 (Global.UserDetails.Attributes ["SkillCenters"].Value);
				if ((skillCenters & (int)SkillsCenters.Study) != 0)
					items.Add(
						new ResourceListItem {
							Id = "0",
							TextValues = new Tuple<string,string>(
								"Study",
								"Thousands of lessons, worksheets, study guides, and videos to help you."
							)
						}
					);
			
				if ((skillCenters & (int)SkillsCenters.TestPrep) != 0)
					items.Add(
						new ResourceListItem {
							Id = "1",
							TextValues = new Tuple<string,string>(
								"Test Prep",
								"Prepare for the SAT, ACT, standardized tests in all 50 states, and much more."
							)
						}
					);
			
				if ((skillCenters & (int)SkillsCenters.Career) != 0)
					items.Add(
						new ResourceListItem {
							Id = "2",
							TextValues = new Tuple<string,string>(
								"Career",
								"Local open jobs, resume and cover letter templates, interview guidelines, and much more."
							)
						}
					);
			}

			ListAdapter = new SimpleListItem2_Adapter(this, items);

			this.ListView.SetBackgroundColor(Android.Graphics.Color.ParseColor("#f2fbfe"));
		}
		
		/// <summary>
		/// Inflates the platform's two-line list item for every row without reusing convertView,
		/// writing TextValues.Item1 and Item2 in two fixed colors.
		/// </summary>
		private class SimpleListItem2_Adapter : global::Android.Widget.ArrayAdapter<ResourceListItem>
		{
			private global::Android.App.Activity context;
			public SimpleListItem2_Adapter(global::Android.App.Activity context, IList<ResourceListItem> objects)
				: base(context, global::Android.Resource.Id.Text1, objects)
			{
				this.context = context;
			}
			
			public override global::Android.Views.View GetView(int position, global::Android.Views.View convertView, global::Android.Views.ViewGroup parent)
			{
				var view = context.LayoutInflater.Inflate (global::Android.Resource.Layout.SimpleListItem2, null);
				var item = GetItem (position);
				view.FindViewById<global::Android.Widget.TextView>(global::Android.Resource.Id.Text1).Text = item.TextValues.Item1;
				view.FindViewById<global::Android.Widget.TextView>(global::Android.Resource.Id.Text1).SetTextColor(Android.Graphics.Color.ParseColor("#333333"));
				view.FindViewById<global::Android.Widget.TextView>(global::Android.Resource.Id.Text2).Text = item.TextValues.Item2;
				view.FindViewById<global::Android.Widget.TextView>(global::Android.Resource.Id.Text2).SetTextColor(Android.Graphics.Color.ParseColor("#666666"));
				return view;
			}
		}
		
		/// <summary>
		/// Any menu item, including the home-as-up arrow, acts as Back, and the selection is
		/// reported as handled.
		/// </summary>
		public override bool OnOptionsItemSelected(Android.Views.IMenuItem item)
		{
			this.OnBackPressed();
			
			return true;
		}
		
		public override void OnBackPressed()
		{
			base.OnBackPressed();
			
			this.Finish();
		}
		
		/// <summary>
		/// The blocking SOAP call runs on a background Java thread, and the next screen is started
		/// back on the UI thread with this level, the row's first line as its title and the
		/// returned XML.
		/// </summary>
		protected override void OnListItemClick (global::Android.Widget.ListView l, global::Android.Views.View v, int position, long id)
		{
			var iPhoneWebService = new iPhoneService.iPhone ("http://www.homeworkhelp.example/WebServices/iPhone.asmx");
			new global::Java.Lang.Thread (() => {
				System.Xml.XmlNode resources = null;
				// The level chooses the call: 0 sends the center Id as an int, 1 sends a topic Id
				// as a string, 2 sends a subtopic Id as an int, and 3 needs no call.
				if (level == 0)
					resources = iPhoneWebService.GetTopicsXMLByType (Convert.ToInt32 (items[position].Id));
				else if (level == 1)
					resources = iPhoneWebService.GetSubTopicsXML (items[position].Id);
				else if (level == 2)
					resources = iPhoneWebService.GetResourcesXML (Convert.ToInt32 (items[position].Id));
				else if (level == 3)
				{
					// Level-3 rows already carry their URL, so the thread returns here without
					// building a SkillsCenterActivity intent.
					RunOnUiThread (() => Global.LaunchWebpageActivity (this, items [position].TextValues.Item1, items[position].Url));
					return;
				}
			
				global::Android.Content.Intent resourcesIntent = new global::Android.Content.Intent();
				resourcesIntent.AddFlags (global::Android.Content.ActivityFlags.NewTask);
				resourcesIntent.SetClass (this, typeof(SkillsCenterActivity));
				resourcesIntent.PutExtra("Title", items[position].TextValues.Item1);
				// The XML travels as a string extra and is parsed again in the new activity's
				// OnCreate.
				resourcesIntent.PutExtra ("Xml", resources.OuterXml);
				resourcesIntent.PutExtra ("Level", level);
				RunOnUiThread (() => this.StartActivity(resourcesIntent));
			}).Start ();
		}
	}
	
	
	/// <summary>
	/// Hosts one WebView, created once per activity instance and reattached to a fresh layout after
	/// configuration changes, with hooks for file uploads and window closing.
	/// </summary>
	[global::Android.App.ActivityAttribute (Label="Tutor.com")]
	public class WebpageActivity : global::ToGoForAndroid.ZenverexActivity
	{
		/// <summary>
		/// Set by TutorWebViewClient when a navigation URL contains the HTML5 classroom path; while
		/// it is true, Back asks for confirmation.
		/// </summary>
		public bool IsClassroom { get; set; }
	
		protected Android.Widget.FrameLayout webViewPlaceholder;
		protected Android.Webkit.WebView webView;
		
		/// <summary>
		/// Request code that links the picker result in OnActivityResult back to the pending upload
		/// callback.
		/// </summary>
		private static int FILECHOOSER_RESULTCODE = 1;
		/// <summary>
		/// Pending callback from the page's file input; it is kept until OnActivityResult answers
		/// it and then cleared.
		/// </summary>
		private Android.Webkit.IValueCallback mUploadMessage;
		
		protected override void OnCreate(Android.OS.Bundle bundle)
		{
			base.OnCreate(bundle);
			
			this.ActionBar.SetDisplayHomeAsUpEnabled(true);
			
			SetContentView(Resource.Layout.Webpage);
			
			if (this.Intent.HasExtra("Title"))
				Title = this.Intent.GetStringExtra("Title");
			
			initUI();
		}
		
		/// <summary>
		/// Called from OnCreate and again after configuration changes; the null check keeps the
		/// existing WebView and its page, while the placeholder is looked up again in the newly set
		/// layout.
		/// </summary>
		protected void initUI()
		{
			webViewPlaceholder = FindViewById<Android.Widget.FrameLayout>(Resource.Id.webViewPlaceholder);
			
			if (webView == null)
			{
				webView = new Android.Webkit.WebView(this);
				webView.LayoutParameters = new Android.Views.ViewGroup.LayoutParams(Android.Views.ViewGroup.LayoutParams.FillParent, Android.Views.ViewGroup.LayoutParams.FillParent);
				webView.Settings.SetSupportZoom(true);
				webView.Settings.BuiltInZoomControls = true;
				webView.Settings.LoadsImagesAutomatically = true;
				webView.ScrollBarStyle = Android.Views.ScrollbarStyles.OutsideOverlay;
				webView.ScrollbarFadingEnabled = true;
				
				// The picker is limited to images; CategoryOpenable restricts results to content
				// that can be opened as a stream.
				FileChooserWebChromeClient client = new FileChooserWebChromeClient(this, (uploadMsg, acceptType, capture) =>
				{
				    mUploadMessage = uploadMsg;
				    Android.Content.Intent i = new Android.Content.Intent(Android.Content.Intent.ActionGetContent);
				    i.AddCategory(Android.Content.Intent.CategoryOpenable);
				    i.SetType("image/*");
				    StartActivityForResult(Android.Content.Intent.CreateChooser(i, "File Chooser"), FILECHOOSER_RESULTCODE);
				});
				webView.SetWebChromeClient(client);
				webView.SetWebViewClient(new TutorWebViewClient(this));
				webView.Settings.JavaScriptEnabled = true;
				webView.Settings.DomStorageEnabled = true;
				if (this.Intent.HasExtra("Url")) {
					var url = Intent.GetStringExtra ("Url");
					this.Intent.RemoveExtra ("Url");
					webView.LoadUrl(url);
				}
			}
			
			// The WebView must have no parent here; OnConfigurationChanged removes it from the old
			// placeholder before calling this method again.
			webViewPlaceholder.AddView(webView);
		}
		
		/// <summary>
		/// Loads other URLs in the same view and returns true, so no outside app handles them;
		/// about:blank finishes the activity, and a URL containing /Classroom/HTML5/ sets
		/// IsClassroom.
		/// </summary>
		private class TutorWebViewClient : Android.Webkit.WebViewClient
		{
			WebpageActivity _activity;
			public TutorWebViewClient(WebpageActivity activity)
			{
				_activity = activity;
			}
			
			// Override all URL actions to be contained within webView itself.
			public override bool ShouldOverrideUrlLoading(Android.Webkit.WebView view, string url)
			{
				if (url.Contains("/Classroom/HTML5/"))
					_activity.IsClassroom = true;
				if (url == "about:blank")
				{
					_activity.Finish ();
					return true;
				}
				
				Console.WriteLine(url);
				view.LoadUrl(url);
				return true;
			}
		}
		
		/// <summary>
		/// In a classroom, Back only opens a dialog: Exit loads about:blank and then finishes,
		/// while Cancel just dismisses the dialog.
		/// </summary>
		public override void OnBackPressed()
		{
			if (this.IsClassroom)
			{
				global::Android.App.AlertDialog alert = new global::Android.App.AlertDialog.Builder(this).Create();
				alert.SetButton("Exit", (s, e) => {
					webView.LoadUrl("about:blank");
					this.Finish ();
				});
				
				alert.SetButton2("Cancel", (s, e) => { });
				alert.SetTitle("Exit Classroom?");
				alert.SetMessage("Are you sure you want to exit the classroom? This will disconnect you from your tutor.");
				alert.Show();
			}
			else
			{
				base.OnBackPressed();
				this.Finish ();
			}
		}
		
		public override bool OnOptionsItemSelected(Android.Views.IMenuItem item)
		{
			this.OnBackPressed();
			
			return true;
		}
		
		
		
		/// <summary>
		/// Detaches the WebView from the old placeholder, sets a fresh layout and lets initUI
		/// reattach the same WebView, so the loaded page survives the change.
		/// </summary>
		public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
		{
			if (webView != null)
				webViewPlaceholder.RemoveView(webView);
			
			base.OnConfigurationChanged(newConfig);
			
			SetContentView(Resource.Layout.Webpage);
			initUI();
		}
		
		/// <summary>
		/// The WebView's back/forward list is written into the same bundle as the activity state
		/// and read back in OnRestoreInstanceState.
		/// </summary>
		protected override void OnSaveInstanceState(Android.OS.Bundle outState)
		{
			base.OnSaveInstanceState(outState);
			webView.SaveState(outState);
		}
		
		protected override void OnRestoreInstanceState(Android.OS.Bundle savedInstanceState)
		{
			base.OnRestoreInstanceState(savedInstanceState);
			webView.RestoreState(savedInstanceState);
		}
		
		/// <summary>
		/// A cancelled pick or a missing intent answers the callback with null; mUploadMessage is
		/// then cleared, so each callback is answered only once.
		/// </summary>
		protected override void OnActivityResult(int requestCode, global::Android.App.Result resultCode, Android.Content.Intent intent)
		{
			if(requestCode==FILECHOOSER_RESULTCODE) {
				if (null==mUploadMessage)
					return;
				
				Android.Net.Uri result=intent==null || resultCode != Android.App.Result.Ok ? null : intent.Data;
				
				mUploadMessage.OnReceiveValue(result);
				
				mUploadMessage=null;
			}
		}
	}
	
	/// <summary>
	/// The Export attribute makes openFileChooser visible to Java under that exact name, since it
	/// overrides no bound method; its arguments are passed unchanged to the delegate the activity
	/// supplied.
	/// </summary>
	class FileChooserWebChromeClient : Android.Webkit.WebChromeClient
	{
		Action<Android.Webkit.IValueCallback, Java.Lang.String, Java.Lang.String> _callback;
		Android.App.Activity _activity;
		public FileChooserWebChromeClient(Android.App.Activity activity, Action<Android.Webkit.IValueCallback, Java.Lang.String, Java.Lang.String> callback)
		{
			_callback = callback;
			_activity = activity;
		}
		
		[Java.Interop.Export]
		public void openFileChooser(Android.Webkit.IValueCallback uploadMsg, Java.Lang.String acceptType, Java.Lang.String capture)
		{
			_callback.Invoke(uploadMsg, acceptType, capture);
		}
		
		/// <summary>
		/// A page closing its own window finishes the activity that hosts it.
		/// </summary>
		public override void OnCloseWindow(Android.Webkit.WebView view)
		{
			Console.WriteLine("close");
			_activity.Finish();
		}
	}
	
	/// <summary>
	/// Base class for the plain activities: before subclasses build their views, it locks the
	/// orientation to landscape on large or extra-large screens and to portrait otherwise.
	/// </summary>
	[global::Android.App.ActivityAttribute (Label="Tutor.com", ConfigurationChanges=global::Android.Content.PM.ConfigChanges.Orientation)]
	public class ZenverexActivity : global::Android.App.Activity
	{
		public ZenverexActivity ()
		{
		}
		
		protected override void OnCreate (global::Android.OS.Bundle bundle)
		{
			base.OnCreate (bundle);
			
			if (isTablet(this)) {
				this.RequestedOrientation = global::Android.Content.PM.ScreenOrientation.Landscape;
			} else {
				this.RequestedOrientation = global::Android.Content.PM.ScreenOrientation.Portrait;
			}
		}
		
		/// <summary>
		/// Masking ScreenLayout with SizeMask gives the size class; only Large and Xlarge count, so
		/// Small and Normal screens return false.
		/// </summary>
		private bool isTablet(global::Android.Content.Context context) {
		    bool xlarge = (context.Resources.Configuration.ScreenLayout & global::Android.Content.Res.ScreenLayout.SizeMask) == global::Android.Content.Res.ScreenLayout.SizeXlarge;
			bool large = (context.Resources.Configuration.ScreenLayout & global::Android.Content.Res.ScreenLayout.SizeMask) == global::Android.Content.Res.ScreenLayout.SizeLarge;
			return (xlarge || large);
		}
	}

	/// <summary>
	/// Applies the same orientation rule as ZenverexActivity, repeated here because list screens
	/// must derive from ListActivity.
	/// </summary>
	[global::Android.App.ActivityAttribute (Label="Tutor.com", ConfigurationChanges=global::Android.Content.PM.ConfigChanges.Orientation)]
	public class ZenverexListActivity : global::Android.App.ListActivity
	{
		public ZenverexListActivity ()
		{
		}
		
		protected override void OnCreate (global::Android.OS.Bundle bundle)
		{
			base.OnCreate (bundle);
			
			if (isTablet(this)) {
				this.RequestedOrientation = global::Android.Content.PM.ScreenOrientation.Landscape;
			} else {
				this.RequestedOrientation = global::Android.Content.PM.ScreenOrientation.Portrait;
			}
		}
		
		private bool isTablet(global::Android.Content.Context context) {
		    bool xlarge = (context.Resources.Configuration.ScreenLayout & global::Android.Content.Res.ScreenLayout.SizeMask) == global::Android.Content.Res.ScreenLayout.SizeXlarge;
			bool large = (context.Resources.Configuration.ScreenLayout & global::Android.Content.Res.ScreenLayout.SizeMask) == global::Android.Content.Res.ScreenLayout.SizeLarge;
			return (xlarge || large);
		}
	}

}
