using System.Collections.Generic;

namespace SEngine
{
    /// <summary>
    /// A bitmap font made of glyph sheets (FontBase); a sheet's glyphs are usable once FontLoader
    /// has loaded it for a language.
    /// </summary>
    public class SpringFont
    {
        public List<FontBase> FontBases = new List<FontBase>();
        public Dictionary<char, SpringFontCharacter> Characters = new Dictionary<char, SpringFontCharacter>();

        public void AddFontBase(FontBase fontbase)
        {
            FontBases.Add(fontbase);
        }
    }
}
