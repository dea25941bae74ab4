/*
 * Sets up a CJK font whose glyphs come from one texture file and cover a fixed index range.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace FendeMex
{
    partial class FontSet_Kanji_CJK_01 : SEngine.FontBase
    {
        public FontSet_Kanji_CJK_01()
        {
            CharacterSet = SEngine.CharSet.CJK;
            // The texture path is relative and has no file extension.
            TextureFileName = "Fonts/kanji_v2_01";

            startIndex = 0x4E00;
            endIndex = 0x58E3;
        }
    }
}
