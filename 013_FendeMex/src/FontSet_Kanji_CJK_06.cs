/*
 * Sets up one CJK font texture, with its file path and the index range 33677 to 36392, on the
 * engine's font base.
 */
namespace FendeMex
{
    internal partial class FontSet_Kanji_CJK_06 : SEngine.FontBase
    {
        public FontSet_Kanji_CJK_06()
        {
            this.CharacterSet = SEngine.CharSet.CJK;
            this.TextureFileName = "Fonts/kanji_v2_06";
            this.startIndex = 33677;
            this.endIndex = 36392;
        }
    }
}
