// Stands in for MonoGame's Android build (MonoGame.Framework.Android): AndroidGameActivity, which DesktopGL lacks.
namespace Microsoft.Xna.Framework
{
	public class AndroidGameActivity : Android.App.Activity
	{
	}
}
