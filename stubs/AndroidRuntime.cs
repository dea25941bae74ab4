// Stands in for Xamarin.Android's runtime (Mono.Android: Android.Runtime's JNI layer, Java.Lang, Java.Util, Java.Interop). No Java VM: JNI hands back empty handles and default values.
using System;
using System.Collections.Generic;

namespace Android.Runtime
{
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
	public sealed class PreserveAttribute : Attribute
	{
		public bool AllMembers;
		public bool Conditional;
	}

	public static class ResourceIdManager
	{
		public static void UpdateIdValues() { }
	}
}

namespace Android.Runtime
{
	public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2, DoNotRegister = 16 }

	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute(string name) { Name = name; }
		public RegisterAttribute(string name, string signature, string connector) { Name = name; Signature = signature; Connector = connector; }
		public string Name, Signature, Connector;
		public bool DoNotGenerateAcw;
		public int ApiSince;
	}
}

namespace Java.Lang
{
	using Android.Runtime;

	public class Object : IJavaObject
	{
		IntPtr handle;
		public Object() { }
		public Object(IntPtr handle, JniHandleOwnership transfer) { SetHandle(handle, transfer); }
		public IntPtr Handle { get { return handle; } }
		protected virtual IntPtr ThresholdClass { get { return IntPtr.Zero; } }
		protected virtual Type ThresholdType { get { return GetType(); } }
		protected void SetHandle(IntPtr value, JniHandleOwnership transfer) { handle = value; }
		public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
		protected virtual void Dispose(bool disposing) { handle = IntPtr.Zero; }

		// Without a Java VM no handle leads to an object: an empty handle gives null.
		public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class { return null; }
		public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class { return null; }
	}

	public class Throwable : System.Exception, IJavaObject
	{
		public Throwable() { }
		public Throwable(string message) : base(message) { }
		public Throwable(IntPtr handle, JniHandleOwnership transfer) { }
		public IntPtr Handle { get { return IntPtr.Zero; } }
		public void Dispose() { }
	}

	public class Exception : Throwable
	{
		public Exception() { }
		public Exception(string message) : base(message) { }
		public Exception(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
	}
}
