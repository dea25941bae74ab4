using SEngine;

namespace FendeMex
{
    /// <summary>
    /// Cyrillic glyph sheet (codes 0x0400 to 0x04FF); its glyph table is not in this code base, so it adds none.
    /// </summary>
    class FontSet_RussianWide_Russian : FontBase
    {
        public FontSet_RussianWide_Russian()
        {
            CharacterSet = CharSet.Russian;
            TextureFileName = "Fonts/russian_wide";
            startIndex = 0x0400;
            endIndex = 0x04FF;
        }
    }
}
