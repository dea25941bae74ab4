using SEngine;

namespace FendeMex
{
    /// <summary>
    /// Full-width roman glyph sheet (codes 0xFF01 to 0xFF5E); its glyph table is not in this code base, so it adds none.
    /// </summary>
    class FontSet_JapaneseRoman_CJK : FontBase
    {
        public FontSet_JapaneseRoman_CJK()
        {
            CharacterSet = CharSet.CJK;
            TextureFileName = "Fonts/japanese_roman";
            startIndex = 0xFF01;
            endIndex = 0xFF5E;
        }
    }
}
