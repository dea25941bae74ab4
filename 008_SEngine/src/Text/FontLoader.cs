using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Localization;

namespace SEngine
{
    public class FontLoader
    {
        /// <summary>
        /// Loads each sheet of the font that serves the language and is not loaded yet, and adds its
        /// glyphs; a glyph already held from an earlier sheet is kept. Loading runs on the calling
        /// thread whatever useThreading says, since textures are made on the graphics thread.
        /// </summary>
        public static void LoadLanguage(Language language, SpringFont springFont, bool useThreading)
        {
            CharSet sets = GetCharSet(language);
            foreach (FontBase fontbase in springFont.FontBases)
            {
                if ((fontbase.CharacterSet & sets) == 0 || fontbase.Texture != null)
                    continue;
                fontbase.Texture = SpringFontUtil.content.Load<Texture2D>(fontbase.TextureFileName);
                Dictionary<char, SpringFontCharacter> glyphs = new Dictionary<char, SpringFontCharacter>();
                fontbase.CreateFontSet(glyphs);
                foreach (SpringFontCharacter glyph in glyphs.Values)
                {
                    glyph.Texture = fontbase.Texture;
                    springFont.Characters.TryAdd(glyph.Character, glyph);
                }
            }
        }

        static CharSet GetCharSet(Language language)
        {
            switch (language)
            {
                case Language.English: return CharSet.English;
                case Language.Russian: return CharSet.Russian;
                case Language.Japanese:
                case Language.Chinese_Simplified:
                case Language.Chinese_Traditional:
                case Language.Korean: return CharSet.CJK | CharSet.Hiragana;
                default: return CharSet.English | CharSet.ExtendedLatin;
            }
        }
    }
}
