/*
 * Configures a CJK font set backed by one texture, spanning indices 30964 to 33676.
 */
using SEngine;
namespace FendeMex
{
	partial class FontSet_Kanji_CJK_05: FontBase
	{
		public FontSet_Kanji_CJK_05()
		{
			CharacterSet = CharSet.CJK;
			TextureFileName = "Fonts/kanji_v2_05";
			startIndex = 30964;
			endIndex = 33676;
		}
	}
}
