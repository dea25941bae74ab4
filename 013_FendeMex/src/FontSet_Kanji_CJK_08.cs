/*
 * Configures a CJK font set by naming its texture and the character index range it covers.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex
{
	partial class FontSet_Kanji_CJK_08 : SEngine.FontBase
	{
		public FontSet_Kanji_CJK_08()
		{
			CharacterSet = SEngine.CharSet.CJK;
			TextureFileName = "Fonts/kanji_v2_08";
			startIndex=39133;
			endIndex=40958;
    	}
	}
}
