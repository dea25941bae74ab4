// Stands in for Visual Studio App Center (Microsoft.AppCenter, .Analytics, .Crashes): logs what it is handed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Microsoft.AppCenter
{
	public static class AppCenter
	{
		internal static readonly HashSet<Type> started = new HashSet<Type>();

		public static void Start(string appSecret, params Type[] services)
		{
			Console.WriteLine("[AppCenter] Start " + string.Join(", ", services.Select(s => s.Name)));
			started.UnionWith(services);
		}
	}
}

namespace Microsoft.AppCenter.Analytics
{
	public class Analytics
	{
		public static Task<bool> IsEnabledAsync() { return Task.FromResult(AppCenter.started.Contains(typeof(Analytics))); }

		public static void TrackEvent(string name, IDictionary<string, string> properties = null)
		{
			Console.WriteLine("[AppCenter] event " + name + (properties == null ? "" : " {" + string.Join(", ", properties.Select(kv => kv.Key + "=" + kv.Value)) + "}"));
		}
	}
}

namespace Microsoft.AppCenter.Crashes
{
	public enum UserConfirmation { DontSend, Send, AlwaysSend }

	public class Crashes
	{
		public static Task<bool> IsEnabledAsync() { return Task.FromResult(AppCenter.started.Contains(typeof(Crashes))); }

		/// <summary>
		/// Only logged here; App Center sends or discards the crash reports waiting on this answer.
		/// </summary>
		public static void NotifyUserConfirmation(UserConfirmation userConfirmation)
		{
			Console.WriteLine("[AppCenter] crash report confirmation " + userConfirmation);
		}
	}
}
