// A stand-in for the phone that runs the app (the host's part), not a real device: it loads the app, starts its
// MainLauncher activity, keeps the back stack, prints the screen as text and carries out one typed command a line.
// mono Android.exe <path of ToGoForAndroid.dll> [--tablet] [--data DIR]
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace Android
{
	/// <summary>
	/// Hosts the app in place of an Android device. Main loads the assembly, Launch starts the
	/// MainLauncher activity, and each Run line sends one command to the top activity of a back
	/// stack. Settle then drains work posted from background threads before Screen renders the
	/// visible views, any dialog and any other app as text.
	/// </summary>
	public class Device
	{
		readonly Assembly app;
		readonly Type resource;
		readonly List<Activity> stack = new List<Activity>();
		string otherApp, pageSaid;
		(Activity Caller, int RequestCode)? chooser;
		readonly BlockingCollection<Action> mainThread = new BlockingCollection<Action>();
		int running;

		public Device(Assembly app, bool tablet = false, string dataDir = "device-data")
		{
			Current = this;
			this.app = app;
			Tablet = tablet;
			DataDir = Path.GetFullPath(dataDir);
			AppDir = Path.GetDirectoryName(new System.Uri(app.CodeBase).LocalPath);
			resource = app.GetTypes().First(t => t.Name == "Resource" && t.GetNestedType("Id") != null);
		}

		public static Device Current { get; private set; }
		internal bool Tablet { get; }
		internal string DataDir { get; }
		internal string AppDir { get; }
		internal AlertDialog Dialog { get; set; }
		Activity Top => stack.LastOrDefault();

		public static void Main(string[] args)
		{
			var data = Array.IndexOf(args, "--data");
			var device = new Device(Assembly.LoadFrom(args[0]), args.Contains("--tablet"), data > 0 ? args[data + 1] : "device-data");
			Console.Write(device.Launch());
			for (string line; (line = Console.ReadLine()) != null && line.Trim() != "quit";)
				if (line.Trim().Length > 0)
					Console.Write(device.Run(line.Trim()));
		}

		public string Launch()
		{
			Start(new Intent().SetClass(null, app.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true)), null, -1);
			Settle();
			return Screen();
		}

		// Carries out one command and returns what it said, if anything, and the screen.
		public string Run(string command)
		{
			var words = command.Split(new[] { ' ' }, 2);
			var said = Do(words[0], words.Length > 1 ? words[1] : "");
			Settle();
			return (said == null ? "" : "! " + said + "\n") + Screen();
		}

		// The app's own threads run beside the main thread; what they hand it, and what they throw, runs on it.
		internal void Background(Action run)
		{
			running++;
			new System.Threading.Thread(() =>
			{
				try { run(); }
				catch (Exception e) { Post(ExceptionDispatchInfo.Capture(e).Throw); }
				finally { Post(() => running--); }
			}).Start();
		}

		internal void Post(Action action) => mainThread.Add(action);

		// The screen is shown once the app's threads are done and the main thread has run what they handed it.
		void Settle()
		{
			// Android never waits for an app's threads; here a command returns only once every
			// thread started through Background has ended and the queue is empty, so the screen
			// shows their results.
			while (running > 0 || mainThread.Count > 0)
				mainThread.Take()();
		}

		internal int IdOf(string name) => (int)resource.GetNestedType("Id").GetField(name).GetValue(null);

		internal string NameOf(string kind, int value) =>
			resource.GetNestedType(kind).GetFields().FirstOrDefault(f => f.GetValue(null) is int v && v == value)?.Name;

		/// <summary>
		/// Unlike Android, an activity started here gets only OnCreate, with no start or resume
		/// step. The caller and request code are kept only for the chooser, so finishing an
		/// activity started for a result never gives its caller the canceled OnActivityResult that
		/// Android would.
		/// </summary>
		internal void Start(Intent intent, Activity caller, int requestCode)
		{
			if (intent.Component != null)
			{
				var activity = New(intent);
				stack.Add(activity);
				activity.Create(null);
			}
			else if (intent.Action == Intent.ActionChooser)
			{
				otherApp = $"chooser \"{intent.Extra("android.intent.extra.TITLE")}\" for {(intent.Extra("android.intent.extra.INTENT") as Intent)?.Type} (pick PATH or cancel)";
				chooser = caller == null ? null : ((Activity, int)?)(caller, requestCode);
			}
			else
				otherApp = intent.Action == Intent.ActionView ? "browser opens " + intent.Data : "another app for " + intent.Action;
		}

		static Activity New(Intent intent)
		{
			var activity = (Activity)Activator.CreateInstance(intent.Component);
			activity.Intent = intent;
			activity.Title = intent.Component.GetCustomAttribute<ActivityAttribute>()?.Label;
			return activity;
		}

		internal void Finish(Activity activity) => stack.Remove(activity);

		string Do(string command, string argument)
		{
			var top = Top;
			if (top == null)
				return "the app is closed";
			if (otherApp != null)
			{
				if (command == "pick" || command == "cancel" || command == "back")
					return Answer(command == "pick" ? argument : null);
				return "another app is in front: back returns to the app";
			}
			if (Dialog != null && command != "press" && command != "back")
				return "a dialog is open: press one of its buttons, or back";
			var web = top.Content?.Walk(true).OfType<WebView>().FirstOrDefault();
			switch (command)
			{
				case "type":
					var words = argument.Split(new[] { ' ' }, 2);
					if (!(Find(top, words[0], out var why) is EditText edit))
						return why ?? words[0] + " is not a text field";
					edit.Text = words.Length > 1 ? words[1] : "";
					return null;
				case "tap":
					var view = Find(top, argument, out why);
					view?.PerformClick();
					return why;
				case "item":
					if (!(top is ListActivity list) || !int.TryParse(argument, out var row) || row < 0 || row >= (list.ListAdapter?.Count ?? 0))
						return "there is no row " + argument;
					list.ClickItem(row);
					return null;
				case "press":
					var dialog = Dialog;
					var button = dialog?.Buttons.FirstOrDefault(b => b.Value.Label == argument);
					if (button?.Value.Label == null)
						return dialog == null ? "no dialog is open" : "the dialog has no button " + argument;
					Dialog = null;
					button.Value.Value.Handler?.Invoke(dialog, new DialogClickEventArgs(button.Value.Key));
					return null;
				case "back":
					if (Dialog != null)
						Dialog = null;
					else
						top.OnBackPressed();
					return null;
				case "up":
					if (!top.ActionBar.HomeAsUp)
						return "there is no up button";
					top.OnOptionsItemSelected(new MenuItem(Resource.Id.Home));
					return null;
				case "link":
					if (web == null)
						return "no web page is shown";
					if (web.Client?.ShouldOverrideUrlLoading(web, argument) != true)
						web.LoadUrl(argument);
					return null;
				case "upload":
					var chooserMethod = web?.ChromeClient?.GetType().GetMethods()
						.FirstOrDefault(m => m.Name == "openFileChooser" && m.IsDefined(typeof(Java.Interop.ExportAttribute)));
					if (chooserMethod == null)
						return web == null ? "no web page is shown" : "the page's file input does nothing";
					chooserMethod.Invoke(web.ChromeClient, new object[] { new ValueCallback(this), new Java.Lang.String(""), new Java.Lang.String("") });
					return null;
				case "close":
					if (web == null)
						return "no web page is shown";
					web.ChromeClient?.OnCloseWindow(web);
					return null;
				case "rotate":
					if ((top.GetType().GetCustomAttribute<ActivityAttribute>(false)?.ConfigurationChanges & ConfigChanges.Orientation) != 0)
						top.OnConfigurationChanged(top.Resources.Configuration);
					else
					{
						var state = new Bundle();
						top.SaveState(state);
						var recreated = New(top.Intent);
						stack[stack.IndexOf(top)] = recreated;
						recreated.Create(state);
						recreated.RestoreState(state);
					}
					return null;
				default:
					return "no such command: " + command;
			}
		}

		View Find(Activity top, string name, out string why)
		{
			var view = top.Content?.Walk(false).FirstOrDefault(v => v.Id != 0 && NameOf("Id", v.Id) == name);
			why = view == null ? "there is no view " + name : top.Content.Walk(true).Contains(view) ? null : name + " is hidden";
			return why == null ? view : null;
		}

		// The other app answers: the file chooser with a file or nothing; the browser just closes.
		string Answer(string path)
		{
			var waiting = chooser;
			otherApp = null;
			chooser = null;
			waiting?.Caller.ActivityResult(waiting.Value.RequestCode, path == null ? Result.Canceled : Result.Ok,
				path == null ? null : new Intent { Data = Net.Uri.Parse("file://" + Path.GetFullPath(path)) });
			return null;
		}

		public string Screen()
		{
			var top = Top;
			if (top == null)
				return "(the app is closed)\n";
			var screen = new StringBuilder($"[{(top.ActionBar.HomeAsUp ? "< " : "")}{top.Title}] {top.RequestedOrientation.ToString().ToLowerInvariant()}\n");
			foreach (var view in top.Content?.Walk(true) ?? new View[0])
			{
				if (view is WebView web)
					screen.AppendLine("web: " + web.Url);
				else if (view is ListView list)
					for (var i = 0; i < (list.Adapter?.Count ?? 0); i++)
					{
						var row = list.Adapter.GetView(i, null, list);
						screen.AppendLine($"{i}. {row.FindViewById<TextView>(Resource.Id.Text1)?.Text} | {row.FindViewById<TextView>(Resource.Id.Text2)?.Text}");
					}
				else if (view.Id != 0 && NameOf("Id", view.Id) is string name)
					screen.AppendLine(name + (view is TextView text ? ": " + text.Text : ""));
			}
			if (Dialog != null)
				screen.AppendLine($"dialog: {Dialog.Title} | {Dialog.Message} | {string.Join(" ", Dialog.Buttons.Values.Select(b => "[" + b.Label + "]"))}");
			if (otherApp != null)
				screen.AppendLine("other app: " + otherApp);
			if (pageSaid != null)
				screen.AppendLine(pageSaid);
			pageSaid = null;
			return screen.ToString();
		}

		sealed class MenuItem : IMenuItem
		{
			public MenuItem(int itemId) => ItemId = itemId;

			public int ItemId { get; }
		}

		// What the page's file input receives from the app.
		sealed class ValueCallback : IValueCallback
		{
			readonly Device device;

			public ValueCallback(Device device) => this.device = device;

			public void OnReceiveValue(Java.Lang.Object value) => device.pageSaid = "page received: " + (value?.ToString() ?? "nothing");
		}
	}
}
