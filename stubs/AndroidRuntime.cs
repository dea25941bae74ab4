// Stands in for Xamarin.Android's runtime (Mono.Android: Android.Runtime's JNI layer, Java.Lang, Java.Util, Java.Interop). No Java VM: JNI hands back empty handles and default values.
using System;
using System.Collections.Generic;

namespace Android.Runtime
{
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
	public sealed class PreserveAttribute : Attribute
	{
		public bool AllMembers;
	}

	public static class ResourceIdManager
	{
		/// <summary>
		/// Does nothing in this stub; in Xamarin.Android it copies the app's resource ids into
		/// referenced library assemblies.
		/// </summary>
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
		/// <summary>
		/// Both constructors drop their arguments, so unlike Xamarin.Android's attribute this one
		/// keeps no Java name, signature or connector.
		/// </summary>
		public RegisterAttribute(string name) { }
		public RegisterAttribute(string name, string signature, string connector) { }
		public bool DoNotGenerateAcw;
	}

	public struct JValue
	{
		/// <summary>
		/// Every constructor drops its argument, so a JValue here carries no value, unlike
		/// Xamarin.Android, where it holds what is passed to Java.
		/// </summary>
		public JValue(IntPtr value) { }
		public JValue(bool value) { }
		public JValue(int value) { }
		public JValue(long value) { }
		public JValue(double value) { }
		public JValue(IJavaObject value) { }
	}

	public static class JNINativeWrapper
	{
		/// <summary>
		/// Hands the delegate back unwrapped; Xamarin.Android wraps it so managed exceptions are
		/// caught before they reach Java.
		/// </summary>
		public static Delegate CreateDelegate(Delegate dlg) { return dlg; }
	}

	// The JNI layer without a Java VM: lookups give empty ids, calls give default values.
	public static unsafe class JNIEnv
	{
		public static IntPtr FindClass(string classname) { return IntPtr.Zero; }
		public static IntPtr FindClass(string classname, ref IntPtr cachedJniClassHandle) { return cachedJniClassHandle; }
		public static IntPtr GetMethodID(IntPtr kls, string name, string signature) { return IntPtr.Zero; }
		public static IntPtr GetStaticMethodID(IntPtr kls, string name, string signature) { return IntPtr.Zero; }
		public static IntPtr GetFieldID(IntPtr kls, string name, string signature) { return IntPtr.Zero; }
		public static IntPtr GetStaticFieldID(IntPtr kls, string name, string signature) { return IntPtr.Zero; }
		public static IntPtr GetObjectClass(IntPtr jobject) { return IntPtr.Zero; }
		public static string GetClassNameFromInstance(IntPtr jobject) { return null; }
		public static bool IsInstanceOf(IntPtr jobject, IntPtr clazz) { return false; }
		/// <summary>
		/// Gives back the very handle it was handed, where a real Java VM returns a new global
		/// reference.
		/// </summary>
		public static IntPtr NewGlobalRef(IntPtr jobject) { return jobject; }
		public static void DeleteGlobalRef(IntPtr jobject) { }
		public static void DeleteLocalRef(IntPtr jobject) { }
		public static IntPtr NewString(string text) { return IntPtr.Zero; }
		public static string GetString(IntPtr value, JniHandleOwnership transfer) { return null; }
		public static IntPtr ToLocalJniHandle(IJavaObject value) { return value == null ? IntPtr.Zero : value.Handle; }
		/// <summary>
		/// Only swaps dots for slashes in the full name and ignores any [Register] name, which
		/// Xamarin.Android would use.
		/// </summary>
		public static string GetJniName(Type type) { return type.FullName.Replace('.', '/'); }
		public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type) { return null; }
		public static IntPtr StartCreateInstance(string jniClassName, string jniCtorSignature, params JValue[] constructorParameters) { return IntPtr.Zero; }
		public static IntPtr StartCreateInstance(Type type, string jniCtorSignature, params JValue[] constructorParameters) { return IntPtr.Zero; }
		public static IntPtr StartCreateInstance(Type type, string jniCtorSignature, JValue* constructorParameters) { return IntPtr.Zero; }
		public static IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters) { return IntPtr.Zero; }
		public static IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId, JValue* constructorParameters) { return IntPtr.Zero; }
		public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters) { }
		public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature, JValue* constructorParameters) { }
		public static void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters) { }
		public static void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId, JValue* constructorParameters) { }
		public static IntPtr GetObjectField(IntPtr jobject, IntPtr jfieldID) { return IntPtr.Zero; }
		public static int GetIntField(IntPtr jobject, IntPtr jfieldID) { return 0; }
		public static IntPtr GetStaticObjectField(IntPtr jclass, IntPtr jfieldID) { return IntPtr.Zero; }
		public static void SetField(IntPtr jobject, IntPtr jfieldID, IntPtr val) { }
		public static void SetField(IntPtr jobject, IntPtr jfieldID, int val) { }
		public static void SetStaticField(IntPtr jclass, IntPtr jfieldID, IntPtr val) { }
		public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod) { }
		public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { }
		public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod) { return IntPtr.Zero; }
		public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { return IntPtr.Zero; }
		public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod) { return false; }
		public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { return false; }
		public static int CallIntMethod(IntPtr jobject, IntPtr jmethod) { return 0; }
		public static int CallIntMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { return 0; }
		public static long CallLongMethod(IntPtr jobject, IntPtr jmethod) { return 0; }
		public static long CallLongMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { return 0; }
		public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) { }
		public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { }
		public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) { return IntPtr.Zero; }
		public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { return IntPtr.Zero; }
		public static bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) { return false; }
		public static bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { return false; }
		public static int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) { return 0; }
		public static int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { return 0; }
		public static long CallNonvirtualLongMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) { return 0; }
		public static long CallNonvirtualLongMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { return 0; }
		public static void CallStaticVoidMethod(IntPtr jclass, IntPtr jmethod) { }
		public static void CallStaticVoidMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) { }
		public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod) { return IntPtr.Zero; }
		public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) { return IntPtr.Zero; }
		public static bool CallStaticBooleanMethod(IntPtr jclass, IntPtr jmethod) { return false; }
		public static bool CallStaticBooleanMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) { return false; }
	}

	public class JavaDictionary<K, V>
	{
		public static IntPtr ToLocalJniHandle(IDictionary<K, V> dictionary) { return IntPtr.Zero; }
		public static IDictionary<K, V> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) { return null; }
	}

	public static class Extensions
	{
		/// <summary>
		/// A plain as-cast that gives null when the type doesn't fit; Xamarin.Android's JavaCast
		/// checks the cast in Java and throws InvalidCastException.
		/// </summary>
		public static TResult JavaCast<TResult>(this IJavaObject instance) where TResult : class, IJavaObject { return instance as TResult; }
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
		public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject { return null; }
		public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject { return null; }

		/// <summary>
		/// A new empty Class on each read here, not the object's Java class as in Xamarin.Android.
		/// </summary>
		public Class Class { get { return new Class(); } }

		public static explicit operator string(Object value) { return value == null ? null : value.ToString(); }
	}

	public sealed class Class : Object { }

	public class Throwable : System.Exception, IJavaObject
	{
		public Throwable() { }
		public Throwable(string message) : base(message) { }
		public IntPtr Handle { get { return IntPtr.Zero; } }
		public void Dispose() { }
	}

	public class Exception : Throwable
	{
		public Exception() { }
		public Exception(string message) : base(message) { }
	}

	public class IllegalStateException : Exception
	{
		public IllegalStateException(string message) : base(message) { }
	}

	public abstract class Enum : Object
	{
		protected Enum(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
	}

	public sealed class Boolean : Object { }

	public sealed class Double : Object
	{
		readonly double value;
		public Double(double value) { this.value = value; }
		/// <summary>
		/// Formats as .NET does, so 1.0 gives "1", while Java's Double.toString gives "1.0".
		/// </summary>
		public override string ToString() { return value.ToString(System.Globalization.CultureInfo.InvariantCulture); }
	}
}

namespace Java.Util
{
	public class EnumMap : Java.Lang.Object { }
}

namespace Java.Interop
{
	public static class EventHelper
	{
		public static void AddEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor> creator, Action<TInterface> setListener, Action<TImplementor> add)
			where TImplementor : Java.Lang.Object, TInterface
		{
			TImplementor impl = implementor == null ? null : implementor.Target as TImplementor;
			if (impl == null)
			{
				impl = creator();
				implementor = new WeakReference(impl, true);
				setListener(impl);
			}
			add(impl);
		}

		public static void RemoveEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor, bool> empty, Action<TInterface> unsetListener, Action<TImplementor> remove)
			where TImplementor : Java.Lang.Object, TInterface
		{
			TImplementor impl = implementor == null ? null : implementor.Target as TImplementor;
			if (impl == null) return;
			remove(impl);
			if (empty(impl))
			{
				unsetListener(default(TInterface));
				implementor = null;
			}
		}
	}
}
