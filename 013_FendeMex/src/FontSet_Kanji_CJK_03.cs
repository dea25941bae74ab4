using SEngine;

namespace FendeMex
{
    partial class FontSet_Kanji_CJK_03 : FontBase
    {
        public FontSet_Kanji_CJK_03()
        {
            this.CharacterSet = CharSet.CJK;
            this.TextureFileName = "Fonts/kanji_v2_03";

            // startIndex and endIndex bound the index range tied to this texture file, from 0x6398
            // up to 0x6e40.
            startIndex = 0x6398;
            endIndex = 0x6e40;
        }
    }
}
