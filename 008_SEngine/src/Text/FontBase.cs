using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;

namespace SEngine
{
    /// <summary>
    /// One glyph sheet of a SpringFont: its texture, the character sets it serves and the code range
    /// it covers. A derived font set fills the glyph table in CreateFontSet.
    /// </summary>
    public class FontBase
    {
        public CharSet CharacterSet;
        public string TextureFileName;
        public int startIndex;
        public int endIndex;
        /// <summary>
        /// Null until FontLoader loads this sheet.
        /// </summary>
        public Texture2D Texture;

        public virtual void CreateFontSet(Dictionary<char, SpringFontCharacter> FontDictionary)
        {
        }
    }
}
