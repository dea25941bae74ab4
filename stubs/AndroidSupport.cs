// Stands in for the Android Support Library v4 (Xamarin.Android.Support.v4: Android.Support.V4.App).
namespace Android.Support.V4.App
{
	public class Fragment : Java.Lang.Object
	{
		public virtual void OnResume() { }
		public virtual void OnDestroy() { }
	}

	public class FragmentTransaction : Java.Lang.Object
	{
		public FragmentTransaction Replace(int containerViewId, Fragment fragment) { return this; }
		public int Commit() { return 0; }
	}

	public class FragmentManager : Java.Lang.Object
	{
		/// <summary>
		/// Always null here; the support library returns the fragment added under that id.
		/// </summary>
		public Fragment FindFragmentById(int id) { return null; }
		public FragmentTransaction BeginTransaction() { return new FragmentTransaction(); }
	}

	public class FragmentActivity : Android.App.Activity
	{
		public FragmentManager SupportFragmentManager { get; } = new FragmentManager();
	}
}
