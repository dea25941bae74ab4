using SEngine;

namespace FendeMex
{
    /// <summary>
    /// Hiragana and katakana glyph sheet (codes 0x3040 to 0x30FF); its glyph table is not in this code base, so it adds none.
    /// </summary>
    class FontSet_Hiragana_Hiragana : FontBase
    {
        public FontSet_Hiragana_Hiragana()
        {
            CharacterSet = CharSet.Hiragana;
            TextureFileName = "Fonts/hiragana";
            startIndex = 0x3040;
            endIndex = 0x30FF;
        }
    }
}
