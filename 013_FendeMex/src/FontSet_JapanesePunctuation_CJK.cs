using SEngine;

namespace FendeMex
{
    /// <summary>
    /// Japanese punctuation glyph sheet (codes 0x3000 to 0x303F); its glyph table is not in this code base, so it adds none.
    /// </summary>
    class FontSet_JapanesePunctuation_CJK : FontBase
    {
        public FontSet_JapanesePunctuation_CJK()
        {
            CharacterSet = CharSet.CJK;
            TextureFileName = "Fonts/japanese_punctuation";
            startIndex = 0x3000;
            endIndex = 0x303F;
        }
    }
}
