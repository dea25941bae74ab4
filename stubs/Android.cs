// Stands in for the Android platform API (Mono.Android: Android.App, .Content, .OS, .Net, .Util, .Graphics, .Media, .Provider, .Locations and Org.Json).
using System;
using System.Linq;
using System.Net.NetworkInformation;

namespace Android.Util
{
	public static class Log
	{
		public static int Verbose(string tag, string msg) { return Write("V", tag, msg); }
		public static int Error(string tag, string msg) { return Write("E", tag, msg); }
		/// <summary>
		/// Prints to standard error and returns 0, where Android writes to logcat and returns the
		/// number of bytes written.
		/// </summary>
		static int Write(string level, string tag, string msg) { Console.Error.WriteLine(level + "/" + tag + ": " + msg); return 0; }
	}
}

namespace Android.Content
{
	public class Context : Java.Lang.Object
	{
		public const string ConnectivityService = "connectivity";
		public const string AudioService = "audio";

		/// <summary>
		/// Returns this same object, where Android hands back the app-wide context.
		/// </summary>
		public virtual Context ApplicationContext { get { return this; } }
		public virtual ContentResolver ContentResolver { get; } = new ContentResolver();

		public virtual Java.Lang.Object GetSystemService(string name)
		{
			if (name == ConnectivityService) return new Android.Net.ConnectivityManager();
			if (name == AudioService) return new Android.Media.AudioManager();
			return null;
		}
	}

	public class ContentResolver : Java.Lang.Object { }

	public class DialogClickEventArgs : EventArgs { }

	public class Intent : Java.Lang.Object
	{
		public const string ActionView = "android.intent.action.VIEW", ActionSend = "android.intent.action.SEND", ActionChooser = "android.intent.action.CHOOSER";
		public const string ExtraEmail = "android.intent.extra.EMAIL", ExtraSubject = "android.intent.extra.SUBJECT", ExtraText = "android.intent.extra.TEXT", ExtraTitle = "android.intent.extra.TITLE";
		public string Type;
		public Intent Target;
		readonly Android.OS.Bundle extras = new Android.OS.Bundle();
		public string Action;
		public Android.Net.Uri Data;
		public Intent() { }
		public Intent(string action) { Action = action; }
		public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
		public Intent SetData(Android.Net.Uri data) { Data = data; return this; }
		public Intent SetClass(Context packageContext, Java.Lang.Class cls) { return this; }
		public Android.OS.Bundle Extras { get { return extras; } }
		public Intent PutExtras(Android.OS.Bundle src) { foreach (var kv in src.Strings) extras.PutString(kv.Key, kv.Value); return this; }
		public bool HasExtra(string name) { return extras.GetString(name) != null; }
		public Android.OS.IParcelable GetParcelableExtra(string name) { return null; }
		public Intent PutExtra(string name, string value) { extras.PutString(name, value); return this; }
		/// <summary>
		/// Stores the array as one comma-joined string, where Android keeps a string-array extra,
		/// so values that hold commas can't be split back apart.
		/// </summary>
		public Intent PutExtra(string name, string[] value) { extras.PutString(name, string.Join(",", value)); return this; }
		public Intent SetType(string type) { Type = type; return this; }
		public static Intent CreateChooser(Intent target, string title) { var chooser = new Intent(ActionChooser) { Target = target }; chooser.PutExtra(ExtraTitle, title); return chooser; }
	}
}

namespace Android.Content.Res
{
	public class AssetManager : Java.Lang.Object { }
}

namespace Android.Net
{
	public class Uri : Java.Lang.Object
	{
		readonly string text;
		Uri(string s) { text = s; }
		public static Uri Parse(string uriString) { return new Uri(uriString); }
		public override string ToString() { return text; }
	}

	public class Network : Java.Lang.Object
	{
		internal NetworkInterface Interface;
	}

	public class NetworkInfo : Java.Lang.Object
	{
		public enum State { Connected, Connecting, Disconnected, Disconnecting, Suspended, Unknown }
		readonly State state;
		internal NetworkInfo(State s) { state = s; }
		public State GetState() { return state; }
	}

	// Reports this machine's network interfaces other than loopback.
	public class ConnectivityManager : Java.Lang.Object
	{
		static NetworkInterface[] Interfaces()
		{
			return NetworkInterface.GetAllNetworkInterfaces().Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback).ToArray();
		}
		static NetworkInfo Info(NetworkInterface n)
		{
			return new NetworkInfo(n.OperationalStatus == OperationalStatus.Up ? NetworkInfo.State.Connected : NetworkInfo.State.Disconnected);
		}
		public Network[] GetAllNetworks() { return Interfaces().Select(n => new Network { Interface = n }).ToArray(); }
		public NetworkInfo GetNetworkInfo(Network network) { return Info(network.Interface); }
		public NetworkInfo[] GetAllNetworkInfo() { return Interfaces().Select(Info).ToArray(); }
	}
}

namespace Android.OS
{
	public enum BuildVersionCodes { P = 28 }

	public static class Build
	{
		/// <summary>
		/// Fixed values here, where Android reports the real device maker and API level.
		/// </summary>
		public static string Manufacturer = "unknown";
		public static class VERSION
		{
			public static BuildVersionCodes SdkInt = BuildVersionCodes.P;
		}
	}

	public interface IParcelable : Android.Runtime.IJavaObject { }

	public class Bundle : Java.Lang.Object
	{
		readonly System.Collections.Generic.Dictionary<string, string> strings = new System.Collections.Generic.Dictionary<string, string>();
		public void PutString(string key, string value) { strings[key] = value; }
		public string GetString(string key) { string v; return strings.TryGetValue(key, out v) ? v : null; }
		internal System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<string, string>> Strings { get { return strings; } }
		public override string ToString() { return string.Join(", ", strings.Select(kv => kv.Key + "=" + kv.Value)); }
	}
}

namespace Android.Views { public class View : Java.Lang.Object { } }

namespace Android.Widget { }

namespace Android.Graphics
{
	public class Typeface : Java.Lang.Object
	{
		public static Typeface CreateFromAsset(Android.Content.Res.AssetManager mgr, string path)
		{
			// Ignores the path and always returns a new font, where Android throws when the asset
			// isn't found.
			return new Typeface();
		}
	}

	public class Bitmap : Java.Lang.Object { }
}

namespace Android.Media
{
	public class AudioManager : Java.Lang.Object
	{
		/// <summary>
		/// Always false, unlike Android, which reports whether music is playing.
		/// </summary>
		public bool IsMusicActive { get { return false; } }
	}
}

namespace Android.App
{
	public class Application : Android.Content.Context
	{
		public static Android.Content.Context Context { get; set; } = new Android.Content.Context();
	}

	public enum Result { Canceled = 0, Ok = -1, FirstUser = 1 }

	public class Dialog : Java.Lang.Object { }

	public class AlertDialog : Dialog
	{
		public class Builder : Java.Lang.Object
		{
			public Builder(Android.Content.Context context) { }
			public Builder SetTitle(string title) { return this; }
			public Builder SetMessage(string message) { return this; }
			public Builder SetNegativeButton(string text, EventHandler<Android.Content.DialogClickEventArgs> handler) { return this; }
			public Builder SetNeutralButton(string text, EventHandler<Android.Content.DialogClickEventArgs> handler) { return this; }
			public Builder SetPositiveButton(string text, EventHandler<Android.Content.DialogClickEventArgs> handler) { return this; }
			/// <summary>
			/// Every setter above ignores its arguments, so the built dialog has no title, message
			/// or button handlers.
			/// </summary>
			public AlertDialog Create() { return new AlertDialog(); }
		}
	}

	public class Activity : Android.Content.Context
	{
		public Application Application { get; } = new Application();
		public Android.Content.Intent Intent { get; set; }
		protected virtual void OnCreate(Android.OS.Bundle savedInstanceState) { Application.Context = this; }
		protected virtual void OnStart() { }
		protected virtual void OnResume() { }
		public Android.Content.Intent StartedIntent;
		/// <summary>
		/// Only records the intent and launches nothing, unlike Android.
		/// </summary>
		public virtual void StartActivity(Android.Content.Intent intent) { StartedIntent = intent; }
		public virtual void StartActivityForResult(Android.Content.Intent intent, int requestCode) { }
		public void SetContentView(int layoutResID) { }
		public void SetResult(Result resultCode, Android.Content.Intent data) { }
		public virtual void Finish() { }
	}
}

namespace Android.Provider
{
	public static class Settings
	{
		public static class Secure
		{
			// No device settings here: every key is unset.
			public static string GetString(Android.Content.ContentResolver resolver, string name) { return null; }
		}
	}
}

namespace Android.Locations { public class Location : Java.Lang.Object { } }

namespace Org.Json
{
	public class JSONObject : Java.Lang.Object { }
	public class JSONArray : Java.Lang.Object { }
}
