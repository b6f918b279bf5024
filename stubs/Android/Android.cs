// A stand-in for Android and Java (Mono.Android), not Android itself: only the types and members that the app
// calls, each doing plainly what Android does for that call. The screen they show on is the Device (Device.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Java.Lang
{
	/// <summary>
	/// Imitates just the Java and Android types that the app uses, keeping their state in plain
	/// fields and handing anything that needs the device to Device.Current: activities, dialogs,
	/// threads, the UI queue, file locations and screen size. Layouts are built by reflection from
	/// the app's .axml files, each element name mapped to a widget class.
	/// </summary>
	public class Object { }

	public sealed class String : Object
	{
		readonly string value;

		public String(string value) => this.value = value;

		public override string ToString() => value;
	}

	// A thread of the app's own, beside the device's main thread.
	public class Thread : Object
	{
		readonly Action runnable;

		public Thread(Action runnable) => this.runnable = runnable;

		public void Start() => Android.Device.Current.Background(runnable);
	}
}

namespace Java.Interop
{
	[AttributeUsage(AttributeTargets.Method)]
	public sealed class ExportAttribute : Attribute { }
}

namespace Android
{
	public sealed class Resource
	{
		public sealed class Id
		{
			public const int Home = 16908332, Text1 = 16908308, Text2 = 16908309;
		}

		public sealed class Layout
		{
			public const int SimpleListItem2 = 17367044;
		}
	}
}

namespace Android.Runtime
{
	public static class ResourceIdManager
	{
		// The app's ids are final here: there is no library whose ids need updating.
		public static void UpdateIdValues() { }
	}
}

namespace Android.Graphics
{
	public struct Color
	{
		public int Argb { get; private set; }

		/// <summary>
		/// Only #RRGGBB, made opaque, and #AARRGGBB are read here; Android's parseColor also
		/// accepts names such as red or gray, which throw in this stub.
		/// </summary>
		public static Color ParseColor(string colorString)
		{
			if (colorString?.Length != 7 && colorString?.Length != 9 || colorString[0] != '#')
				throw new ArgumentException("Unknown color");
			var argb = Convert.ToUInt32(colorString.Substring(1), 16);
			return new Color { Argb = (int)(colorString.Length == 7 ? argb | 0xff000000 : argb) };
		}
	}
}

namespace Android.Net
{
	public class Uri : Java.Lang.Object
	{
		readonly string uriString;

		Uri(string uriString) => this.uriString = uriString;

		public static Uri Parse(string uriString) => new Uri(uriString);

		public override string ToString() => uriString;
	}
}

namespace Android.OS
{
	public sealed class Bundle
	{
		internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();
	}
}

namespace Android.Content
{
	public enum ActivityFlags
	{
		NewTask = 0x10000000
	}

	public enum FileCreationMode
	{
		Private = 0
	}

	public class Context
	{
		public Resources Resources { get; } = new Resources();

		/// <summary>
		/// The mode is ignored, and each call loads the file afresh into a new object, unlike
		/// Android, which keeps one shared instance for each name in the process.
		/// </summary>
		public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) =>
			new SharedPreferences(System.IO.Path.Combine(Device.Current.DataDir, "shared_prefs", name + ".xml"));

		public virtual void StartActivity(Intent intent) => Device.Current.Start(intent, null, -1);

		public void StartActivity(Type type) => StartActivity(new Intent().SetClass(this, type));
	}

	public class Intent
	{
		public const string ActionView = "android.intent.action.VIEW";
		public const string ActionGetContent = "android.intent.action.GET_CONTENT";
		public const string CategoryOpenable = "android.intent.category.OPENABLE";
		internal const string ActionChooser = "android.intent.action.CHOOSER";
		readonly Bundle extras = new Bundle();

		public Intent() { }

		public Intent(string action, Net.Uri uri = null)
		{
			Action = action;
			Data = uri;
		}

		public string Action { get; }
		public Net.Uri Data { get; internal set; }
		public string Type { get; private set; }
		internal System.Type Component { get; private set; }

		public static Intent CreateChooser(Intent target, string title)
		{
			var chooser = new Intent(ActionChooser);
			chooser.extras.Values["android.intent.extra.INTENT"] = target;
			chooser.extras.Values["android.intent.extra.TITLE"] = title;
			return chooser;
		}

		/// <summary>
		/// Flags and categories are dropped here, while Android records them on the intent.
		/// </summary>
		public Intent AddFlags(ActivityFlags flags) => this;

		public Intent AddCategory(string category) => this;

		public Intent SetType(string type)
		{
			Type = type;
			Data = null;
			return this;
		}

		public Intent SetClass(Context packageContext, System.Type type)
		{
			Component = type;
			return this;
		}

		public Intent PutExtra(string name, string value) => Put(name, value);

		public Intent PutExtra(string name, int value) => Put(name, value);

		Intent Put(string name, object value)
		{
			extras.Values[name] = value;
			return this;
		}

		public bool HasExtra(string name) => extras.Values.ContainsKey(name);

		public string GetStringExtra(string name) => Extra(name) as string;

		public int GetIntExtra(string name, int defaultValue) => Extra(name) as int? ?? defaultValue;

		internal object Extra(string name) => extras.Values.TryGetValue(name, out var value) ? value : null;

		public void RemoveExtra(string name) => extras.Values.Remove(name);
	}

	public interface ISharedPreferences
	{
		string GetString(string key, string defValue);
		ISharedPreferencesEditor Edit();
	}

	public interface ISharedPreferencesEditor
	{
		ISharedPreferencesEditor PutString(string key, string value);
		bool Commit();
	}

	// A name's preferences live in one file, as on Android: <map><string name="key">value</string></map>.
	sealed class SharedPreferences : ISharedPreferences, ISharedPreferencesEditor
	{
		readonly string path;
		readonly Dictionary<string, string> values, edits = new Dictionary<string, string>();

		internal SharedPreferences(string path)
		{
			this.path = path;
			values = File.Exists(path)
				? XElement.Load(path).Elements("string").ToDictionary(e => (string)e.Attribute("name"), e => e.Value)
				: new Dictionary<string, string>();
		}

		public string GetString(string key, string defValue) => values.TryGetValue(key, out var value) ? value : defValue;

		/// <summary>
		/// Edit returns this same object, so pending edits are shared, whereas Android gives a new
		/// editor on each call.
		/// </summary>
		public ISharedPreferencesEditor Edit() => this;

		public ISharedPreferencesEditor PutString(string key, string value)
		{
			edits[key] = value;
			return this;
		}

		public bool Commit()
		{
			foreach (var edit in edits)
				values[edit.Key] = edit.Value;
			edits.Clear();
			Directory.CreateDirectory(System.IO.Path.GetDirectoryName(path));
			new XElement("map", values.Select(v => new XElement("string", new XAttribute("name", v.Key), v.Value))).Save(path);
			return true;
		}
	}
}

namespace Android.Content.PM
{
	[Flags]
	public enum ConfigChanges
	{
		Orientation = 128
	}

	public enum ScreenOrientation
	{
		Unspecified = -1,
		Landscape = 0,
		Portrait = 1
	}
}

namespace Android.Content.Res
{
	[Flags]
	public enum ScreenLayout
	{
		SizeNormal = 2,
		SizeLarge = 3,
		SizeXlarge = 4,
		SizeMask = 15
	}

	public class Configuration
	{
		public ScreenLayout ScreenLayout { get; internal set; }
	}

	public class Resources
	{
		/// <summary>
		/// Only the screen size is filled in, large for a tablet and normal otherwise; Android's
		/// configuration also carries orientation and more.
		/// </summary>
		public Configuration Configuration =>
			new Configuration { ScreenLayout = Device.Current.Tablet ? ScreenLayout.SizeLarge : ScreenLayout.SizeNormal };
	}
}

namespace Android.App
{
	[AttributeUsage(AttributeTargets.Class, Inherited = false)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public bool MainLauncher { get; set; }
		public ConfigChanges ConfigurationChanges { get; set; }
	}

	public enum Result
	{
		Canceled = 0,
		Ok = -1
	}

	public class ActionBar
	{
		internal bool HomeAsUp { get; private set; }

		public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) => HomeAsUp = showHomeAsUp;
	}

	public class Activity : Context
	{
		internal View Content { get; set; }
		public Intent Intent { get; set; }
		public string Title { get; set; }
		public ActionBar ActionBar { get; } = new ActionBar();
		public ScreenOrientation RequestedOrientation { get; set; } = ScreenOrientation.Unspecified;
		public LayoutInflater LayoutInflater => new LayoutInflater(this);

		public void SetContentView(int layoutResID) => Content = LayoutInflater.Inflate(layoutResID, null);

		public T FindViewById<T>(int id) where T : View => Content?.FindViewById<T>(id);

		public void StartActivityForResult(Intent intent, int requestCode) => Device.Current.Start(intent, this, requestCode);

		public void Finish() => Device.Current.Finish(this);

		/// <summary>
		/// The action is always queued for the main thread here, while Android runs it at once when
		/// it is called on the UI thread.
		/// </summary>
		public void RunOnUiThread(Action action) => Device.Current.Post(action);

		public virtual void OnBackPressed() => Finish();

		public virtual bool OnOptionsItemSelected(IMenuItem item) => false;

		public virtual void OnConfigurationChanged(Configuration newConfig) { }

		protected virtual void OnCreate(Bundle savedInstanceState) { }

		protected virtual void OnSaveInstanceState(Bundle outState) { }

		protected virtual void OnRestoreInstanceState(Bundle savedInstanceState) { }

		protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }

		internal void Create(Bundle savedInstanceState) => OnCreate(savedInstanceState);

		internal void SaveState(Bundle outState) => OnSaveInstanceState(outState);

		internal void RestoreState(Bundle savedInstanceState) => OnRestoreInstanceState(savedInstanceState);

		internal void ActivityResult(int requestCode, Result resultCode, Intent data) => OnActivityResult(requestCode, resultCode, data);
	}

	public class ListActivity : Activity
	{
		public ListView ListView => (ListView)(Content ??= new ListView(this));

		public IListAdapter ListAdapter
		{
			get => ListView.Adapter;
			set => ListView.Adapter = value;
		}

		protected virtual void OnListItemClick(ListView l, View v, int position, long id) { }

		internal void ClickItem(int position) =>
			OnListItemClick(ListView, ListAdapter.GetView(position, null, ListView), position, position);
	}

	public class DialogClickEventArgs : EventArgs
	{
		internal DialogClickEventArgs(int which) => Which = which;

		public int Which { get; }
	}

	public class AlertDialog
	{
		internal const int ButtonPositive = -1, ButtonNegative = -2;
		internal readonly SortedDictionary<int, (string Label, EventHandler<DialogClickEventArgs> Handler)> Buttons =
			new SortedDictionary<int, (string, EventHandler<DialogClickEventArgs>)>(Comparer<int>.Create((a, b) => b - a));

		internal string Title { get; private set; }
		internal string Message { get; private set; }

		public void SetButton(string text, EventHandler<DialogClickEventArgs> handler) => Buttons[ButtonPositive] = (text, handler);

		public void SetButton2(string text, EventHandler<DialogClickEventArgs> handler) => Buttons[ButtonNegative] = (text, handler);

		public void SetTitle(string title) => Title = title;

		public void SetMessage(string message) => Message = message;

		public void Show() => Device.Current.Dialog = this;

		public class Builder
		{
			public Builder(Context context) { }

			public AlertDialog Create() => new AlertDialog();
		}
	}
}

namespace Android.Views
{
	public enum ViewStates
	{
		Visible = 0,
		Invisible = 4,
		Gone = 8
	}

	public enum ScrollbarStyles
	{
		OutsideOverlay = 0x02000000
	}

	public interface IMenuItem
	{
		int ItemId { get; }
	}

	public class View
	{
		public View(Context context) => Context = context;

		public event EventHandler Click;

		public Context Context { get; }
		public int Id { get; set; }
		public ViewStates Visibility { get; set; }
		public ViewGroup.LayoutParams LayoutParameters { get; set; }
		public ScrollbarStyles ScrollBarStyle { get; set; }
		public bool ScrollbarFadingEnabled { get; set; }
		internal ViewGroup Parent { get; set; }

		/// <summary>
		/// Ignores the color, which Android would paint behind the view.
		/// </summary>
		public void SetBackgroundColor(Color color) { }

		public T FindViewById<T>(int id) where T : View => (T)Walk(false).FirstOrDefault(v => v.Id == id);

		internal void PerformClick() => Click?.Invoke(this, EventArgs.Empty);

		// This view and what it holds, in layout order; visibleOnly leaves out what is not shown.
		internal virtual IEnumerable<View> Walk(bool visibleOnly) =>
			visibleOnly && Visibility != ViewStates.Visible ? new View[0] : new[] { this };
	}

	public class ViewGroup : View
	{
		readonly List<View> children = new List<View>();

		public ViewGroup(Context context) : base(context) { }

		public void AddView(View child)
		{
			if (child.Parent != null)
				throw new InvalidOperationException("The specified child already has a parent. You must call removeView() on the child's parent first.");
			child.Parent = this;
			children.Add(child);
		}

		public void RemoveView(View view)
		{
			if (children.Remove(view))
				view.Parent = null;
		}

		internal override IEnumerable<View> Walk(bool visibleOnly) =>
			base.Walk(visibleOnly).SelectMany(self => new[] { self }.Concat(children.SelectMany(c => c.Walk(visibleOnly))));

		public class LayoutParams
		{
			public const int FillParent = -1;

			public LayoutParams(int width, int height) { }
		}
	}

	public class LayoutInflater
	{
		static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";
		readonly Context context;

		internal LayoutInflater(Context context) => this.context = context;

		public View Inflate(int resource, ViewGroup root)
		{
			View view;
			if (resource == Resource.Layout.SimpleListItem2)
			{
				var item = new TwoLineListItem(context);
				item.AddView(new TextView(context) { Id = Resource.Id.Text1 });
				item.AddView(new TextView(context) { Id = Resource.Id.Text2 });
				view = item;
			}
			else
			{
				var name = Device.Current.NameOf("Layout", resource) ?? throw new ArgumentException("No layout " + resource);
				view = Build(XElement.Load(Path.Combine(Device.Current.AppDir, "Resources", "layout", name + ".axml")));
			}
			root?.AddView(view);
			return root ?? view;
		}

		/// <summary>
		/// Only the element name, id and text are read; Android applies every attribute, such as
		/// layout sizes and visibility, which this stub leaves at their defaults.
		/// </summary>
		View Build(XElement element)
		{
			var type = typeof(View).Assembly.GetType("Android.Widget." + element.Name.LocalName, true);
			var view = (View)Activator.CreateInstance(type, context);
			var id = (string)element.Attribute(AndroidNs + "id");
			if (id != null)
				view.Id = Device.Current.IdOf(id.Substring(id.IndexOf('/') + 1));
			if (view is TextView text)
				text.Text = (string)element.Attribute(AndroidNs + "text") ?? "";
			foreach (var child in element.Elements())
				((ViewGroup)view).AddView(Build(child));
			return view;
		}
	}
}

namespace Android.Widget
{
	public class TextView : View
	{
		public TextView(Context context) : base(context) { }

		public string Text { get; set; } = "";

		public void SetTextColor(Color color) { }
	}

	public class EditText : TextView { public EditText(Context context) : base(context) { } }

	public class Button : TextView { public Button(Context context) : base(context) { } }

	public class LinearLayout : ViewGroup { public LinearLayout(Context context) : base(context) { } }

	public class FrameLayout : ViewGroup { public FrameLayout(Context context) : base(context) { } }

	public class TwoLineListItem : ViewGroup { public TwoLineListItem(Context context) : base(context) { } }

	public interface IListAdapter
	{
		int Count { get; }
		View GetView(int position, View convertView, ViewGroup parent);
	}

	public class ListView : ViewGroup
	{
		public ListView(Context context) : base(context) { }

		public IListAdapter Adapter { get; set; }
	}

	public class ArrayAdapter<T> : IListAdapter
	{
		readonly Context context;
		readonly IList<T> objects;

		public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects)
		{
			this.context = context;
			this.objects = objects;
		}

		public int Count => objects.Count;

		public T GetItem(int position) => objects[position];

		/// <summary>
		/// The text view resource id and convertView are ignored, and a fresh TextView is built
		/// each time, whereas Android inflates the given layout.
		/// </summary>
		public virtual View GetView(int position, View convertView, ViewGroup parent) =>
			new TextView(context) { Text = objects[position]?.ToString() };
	}
}

namespace Android.Webkit
{
	public interface IValueCallback
	{
		void OnReceiveValue(Java.Lang.Object value);
	}

	public class WebSettings
	{
		public bool BuiltInZoomControls { get; set; }
		public bool LoadsImagesAutomatically { get; set; }
		public bool JavaScriptEnabled { get; set; }
		public bool DomStorageEnabled { get; set; }

		public void SetSupportZoom(bool support) { }
	}

	public class WebViewClient
	{
		public virtual bool ShouldOverrideUrlLoading(WebView view, string url) => false;
	}

	public class WebChromeClient
	{
		public virtual void OnCloseWindow(WebView window) { }
	}

	// No renderer: the view holds the URL that it loaded.
	public class WebView : View
	{
		const string UrlKey = "WebView.Url";

		public WebView(Context context) : base(context) { }

		public WebSettings Settings { get; } = new WebSettings();
		public string Url { get; private set; }
		internal WebViewClient Client { get; private set; }
		internal WebChromeClient ChromeClient { get; private set; }

		public void SetWebViewClient(WebViewClient client) => Client = client;

		public void SetWebChromeClient(WebChromeClient client) => ChromeClient = client;

		public void LoadUrl(string url) => Url = url;

		public void SaveState(Bundle outState) => outState.Values[UrlKey] = Url;

		public void RestoreState(Bundle inState) => Url = inState.Values.TryGetValue(UrlKey, out var url) ? (string)url : Url;
	}
}
