/*
 * Configures a CJK font base with one texture file and the index bounds 22756 and 25495.
 */
using SEngine;

namespace FendeMex
{
	partial class FontSet_Kanji_CJK_02 : FontBase
	{
		public FontSet_Kanji_CJK_02 ()
		{
			CharacterSet = CharSet.CJK;
			TextureFileName = "Fonts/kanji_v2_02";
			startIndex = 22756;
			endIndex = 25495;
		}
	}
}
