/*
 * Registers character-set font bases on SpringFont instances and loads language glyphs into the
 * fonts held by AssetContainer. AddFonts picks a font's bases by FontType. LoadLanguage loads
 * English into all four shared fonts and any other language only into RevisedPixelFont.
 * LoadEnglish and LoadJapanese use AssetContainer.LoadedFonts, indexed by the Language value, so
 * each does its work only once.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Localization;
using SEngine;

namespace FendeMex.Font
{
    /// <summary>
    /// A set of static base fonts
    /// </summary>
    internal class LoadFontSet
    {
        public enum FontType
        {
            RevisedPixelFont=0,         //Small spacing allowed
            PixelFont,
            OCRAExtended,
            Outlined,
            /// <summary>
            /// Count equals 4, the number of real font types, and None is 5; AddFonts adds nothing
            /// for either value.
            /// </summary>
            Count,  //placeholder of number of fonts
            None
        }

        internal static void LoadAndGenLanguages(ContentManager contentManager)
        {
        }


        internal static void LoadLanguage(Language language, bool useThreading = false)
        {
            // English is always loaded into all four fonts first, even when another language is
            // requested. The other language goes only into RevisedPixelFont, so this method loads
            // nothing but English glyphs into PixelFont, GameFont and OutlinedFont. useThreading
            // is passed through unchanged to every call.
            FontLoader.LoadLanguage(Language.English, AssetContainer.RevisedPixelFont, useThreading);
            FontLoader.LoadLanguage(Language.English, AssetContainer.PixelFont, useThreading);
            FontLoader.LoadLanguage(Language.English, AssetContainer.GameFont, useThreading);
            FontLoader.LoadLanguage(Language.English, AssetContainer.OutlinedFont, useThreading);
            if (language != Language.English)
            {
                FontLoader.LoadLanguage(language, AssetContainer.RevisedPixelFont, useThreading);
            }
        }


        /// <summary>
        /// Both pixel fonts get the same layers in the same order: their own English set, Hiragana,
        /// the CJK sets, then the Russian set. OCRAExtended and Outlined get only their English
        /// set. Each branch returns as soon as its bases are added.
        /// </summary>
        internal static void AddFonts(SpringFont springFont, FontType type)
        {
            if (type == FontType.RevisedPixelFont)
            {
                FontSet_RevisedPixelFont_English english = new FontSet_RevisedPixelFont_English();
                springFont.AddFontBase(english);

                FontSet_Hiragana_Hiragana hiragana = new FontSet_Hiragana_Hiragana();
                springFont.AddFontBase(hiragana);

                LoadCJKCharacters(springFont);
                LoadRussianCharacters(springFont);
                return;
            }

            if (type == FontType.PixelFont)
            {
                FontSet_PixelFont_English english = new FontSet_PixelFont_English();
                springFont.AddFontBase(english);

                FontSet_Hiragana_Hiragana hiragana = new FontSet_Hiragana_Hiragana();
                springFont.AddFontBase(hiragana);

                LoadCJKCharacters(springFont);
                LoadRussianCharacters(springFont);

                return;
            }

            if (type == FontType.OCRAExtended)
            {
                FontSet_OCRAExtended_English english = new FontSet_OCRAExtended_English();
                springFont.AddFontBase(english);
                return;
            }

            if (type == FontType.Outlined)
            {
                FontSet_Outlined_English english = new FontSet_Outlined_English();
                springFont.AddFontBase(english);
                return;
            }



        }


        /// <summary>
        /// Adds the Japanese punctuation and roman sets, then the eight kanji sets in order from 01
        /// to 08.
        /// </summary>
        internal static void LoadCJKCharacters(SpringFont springFont)
        {
            FontSet_JapanesePunctuation_CJK punctuation = new FontSet_JapanesePunctuation_CJK();
            springFont.AddFontBase(punctuation);

            FontSet_JapaneseRoman_CJK roman = new FontSet_JapaneseRoman_CJK();
            springFont.AddFontBase(roman);


            FontSet_Kanji_CJK_01 kanji_a = new FontSet_Kanji_CJK_01();
            springFont.AddFontBase(kanji_a);

            FontSet_Kanji_CJK_02 kanji_b = new FontSet_Kanji_CJK_02();
            springFont.AddFontBase(kanji_b);

            FontSet_Kanji_CJK_03 kanji_c = new FontSet_Kanji_CJK_03();
            springFont.AddFontBase(kanji_c);

            FontSet_Kanji_CJK_04 kanji_d = new FontSet_Kanji_CJK_04();
            springFont.AddFontBase(kanji_d);

            FontSet_Kanji_CJK_05 kanji_e = new FontSet_Kanji_CJK_05();
            springFont.AddFontBase(kanji_e);

            FontSet_Kanji_CJK_06 kanji_f = new FontSet_Kanji_CJK_06();
            springFont.AddFontBase(kanji_f);

            FontSet_Kanji_CJK_07 kanji_g = new FontSet_Kanji_CJK_07();
            springFont.AddFontBase(kanji_g);

            FontSet_Kanji_CJK_08 kanji_h = new FontSet_Kanji_CJK_08();
            springFont.AddFontBase(kanji_h);
        }

        internal static void LoadRussianCharacters(SpringFont springFont)
        {
            FontSet_RussianWide_Russian russian_extra = new FontSet_RussianWide_Russian();
            springFont.AddFontBase(russian_extra);
        }


        /// <summary>
        /// Only English, Japanese and Russian return true; any other Language falls out of the
        /// switch to false.
        /// </summary>
        internal static bool CheckIfLanguageLocalized(Language lang)
        {
            switch (lang)
            {
                case Language.English: return true;
                case Language.Japanese: return true;
                case Language.Russian: return true;
            }

            return false;
        }


        internal static void LoadEnglish()
        {
            // LoadedFonts is indexed by the Language value cast to int, so the array must be
            // longer than the highest Language value used here.
            if (AssetContainer.LoadedFonts[(int)Language.English])
                return;

            // Loads English synchronously into RevisedPixelFont only, then sets the flag so later
            // calls return at once.
            FontLoader.LoadLanguage(Language.English, AssetContainer.RevisedPixelFont, false);


            AssetContainer.LoadedFonts[(int)Language.English]=true;
        }

        internal static void LoadJapanese()
        {
            if (AssetContainer.LoadedFonts[(int)Language.Japanese])
                return;

            AssetContainer.LoadedFonts[(int)Language.Japanese] = true;
        }
    }
}
