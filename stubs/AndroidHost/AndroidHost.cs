// Stands in for the Android OS starting the app: it creates the activity named in the manifest and calls its lifecycle.
using System;
using System.Reflection;

static class AndroidHost
{
	static void Main()
	{
		// Like the OS, the activity is made from its class name and its lifecycle methods are
		// called from outside, although they are protected.
		Type type = Type.GetType("FendeMex.MainActivity, FendeMex", true);
		object activity = Activator.CreateInstance(type);
		BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
		type.GetMethod("OnCreate", flags).Invoke(activity, new object[] { new Android.OS.Bundle() });
		type.GetMethod("OnResume", flags).Invoke(activity, null);
	}
}
