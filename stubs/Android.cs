// Stands in for the Android platform API (Mono.Android: Android.App, Android.Content, Android.OS, Android.Net, Android.Util, Android.Graphics, Android.Media, ...).
using System;
using System.Linq;
using System.Net.NetworkInformation;

namespace Android.Util
{
	public static class Log
	{
		public static int Verbose(string tag, string msg) { return Write("V", tag, msg); }
		public static int Error(string tag, string msg) { return Write("E", tag, msg); }
		static int Write(string level, string tag, string msg) { Console.Error.WriteLine(level + "/" + tag + ": " + msg); return 0; }
	}
}

namespace Android.Content
{
	public class Context : Java.Lang.Object
	{
		public const string ConnectivityService = "connectivity";
		public const string AudioService = "audio";

		public virtual Java.Lang.Object GetSystemService(string name)
		{
			if (name == ConnectivityService) return new Android.Net.ConnectivityManager();
			if (name == AudioService) return new Android.Media.AudioManager();
			return null;
		}
	}

	public class Intent : Java.Lang.Object
	{
		public const string ActionView = "android.intent.action.VIEW";
		public string Action;
		public Android.Net.Uri Data;
		public Intent(string action) { Action = action; }
		public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
		public Intent SetData(Android.Net.Uri data) { Data = data; return this; }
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
	public enum BuildVersionCodes { Lollipop = 21, M = 23, N = 24, O = 26, P = 28 }

	public static class Build
	{
		public static class VERSION
		{
			public static BuildVersionCodes SdkInt = BuildVersionCodes.P;
		}
	}

	public class Bundle : Java.Lang.Object { }
}

namespace Android.Graphics
{
	public class Typeface : Java.Lang.Object
	{
		public static Typeface CreateFromAsset(Android.Content.Res.AssetManager mgr, string path)
		{
			return new Typeface();
		}
	}

	public class Bitmap : Java.Lang.Object { }
}

namespace Android.Media
{
	public class AudioManager : Java.Lang.Object
	{
		public bool IsMusicActive { get { return false; } }
	}
}

namespace Android.Views { public class View : Java.Lang.Object { } }

namespace Android.Widget { }

namespace Android.Content.PM { }

namespace Android.App
{
	public class Application : Android.Content.Context
	{
		public static Android.Content.Context Context { get; set; } = new Android.Content.Context();
	}

	public class Activity : Android.Content.Context
	{
		protected virtual void OnCreate(Android.OS.Bundle savedInstanceState) { Application.Context = this; }
		protected virtual void OnResume() { }
		protected virtual void OnPause() { }
		protected virtual void OnDestroy() { }
		public virtual void StartActivity(Android.Content.Intent intent) { }
	}
}
