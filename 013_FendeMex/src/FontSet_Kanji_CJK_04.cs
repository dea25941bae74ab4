/*
 * Configures one CJK font page by setting its character set, texture asset path and start/end
 * indices.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;

namespace FendeMex
{
	partial class FontSet_Kanji_CJK_04 : FontBase
	{
		public FontSet_Kanji_CJK_04()
		{
			CharacterSet = CharSet.CJK;
			TextureFileName = "Fonts/kanji_v2_04";

			startIndex = 28225;
			endIndex = 30963;
		}
	}
}
