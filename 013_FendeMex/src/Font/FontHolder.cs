/*
 * Holds the per-language font scale factor and sets up the game's four shared fonts.
 * LoadLanguageModifiers only updates PixelFontScaleMod. InitializeFonts creates the fonts in
 * AssetContainer, attaches their font bases through LoadFontSet.AddFonts, then loads glyphs
 * through LoadFontSet.LoadLanguage.
 */
using SEngine.Localization;
using System.Runtime.Serialization.Json;
using Microsoft.Xna.Framework.Content;
using SEngine;



namespace FendeMex.Font
{
    class FontHolder
    {


        
        internal static float PixelFontScaleMod = 1f;
        internal static void LoadLanguageModifiers(Language lang)
        {
            // Japanese gives 0.75 and Russian 0.70. Every other language resets the factor to 1,
            // so switching back from a reduced language undoes the reduction.
            switch (lang)
            {

                case Language.Japanese:
                    {
                        PixelFontScaleMod = .75f;
                        break;
                    }
                case Language.Russian:
                    {
                        PixelFontScaleMod = .70f;
                        break;
                    }
                default:
                    {
                        PixelFontScaleMod = 1f;
                        break;
                    }
            }
        }


        internal static void InitializeFonts(ContentManager contentManager, Language lang)
        {


            SpringFontUtil.Init(ref contentManager);

            AssetContainer.RevisedPixelFont = new SpringFont();
            AssetContainer.PixelFont = new SpringFont();
            AssetContainer.GameFont = new SpringFont();
            AssetContainer.OutlinedFont = new SpringFont();



            LoadFontSet.AddFonts(AssetContainer.RevisedPixelFont, LoadFontSet.FontType.RevisedPixelFont);
            LoadFontSet.AddFonts(AssetContainer.PixelFont, LoadFontSet.FontType.PixelFont);
            LoadFontSet.AddFonts(AssetContainer.GameFont, LoadFontSet.FontType.OCRAExtended);
            LoadFontSet.AddFonts(AssetContainer.OutlinedFont, LoadFontSet.FontType.Outlined);
            

         // LoadLanguage reads these AssetContainer font fields, so it must run after they are
         // created and given their font bases above.
         LoadFontSet.LoadLanguage(lang);

        }
    }
}
