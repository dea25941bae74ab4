/*
 * Sets up one CJK font texture covering glyph indices 36393 to 39132.
 */
namespace FendeMex
{
	internal partial class FontSet_Kanji_CJK_07 : SEngine.FontBase
	{
		public FontSet_Kanji_CJK_07 ()
		{
			this.CharacterSet = SEngine.CharSet.CJK;
			TextureFileName = "Fonts/kanji_v2_07";
			startIndex = 36393;
			endIndex = 39132;
		}
	}
}
