/*
 * Loads an Android Typeface from an asset path. Any exception is logged at error level with its
 * message and turned into a null result, which callers must handle.
 */
using Android.Graphics;
using Android.Content.Res;
using Android.Util;

namespace SyviBex.Utils
{
    public static class AndroidCustomFontLoader
    {
        public static Typeface LoadFont(AssetManager _mngr, string _fontPath)
        {
            try
            {
                return Typeface.CreateFromAsset(_mngr, _fontPath);
            }
            catch (System.Exception ex)
            {
                Log.Error("SAM::", "Failed to load custom android font: " + ex.Message);
                return null;
            }
        }
    }
}
