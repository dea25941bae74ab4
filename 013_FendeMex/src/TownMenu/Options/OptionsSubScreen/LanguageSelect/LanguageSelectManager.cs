/*
 * Runs the language submenu: three flags side by side, a back button, and an OK button that shows
 * only while the tapped language differs from the one in effect. Tapping a flag selects it and
 * deselects the rest. OK applies the language to the player, localization and fonts, then saves.
 * Back slides all flags out, and Update returns true once the last flag is fully away. The button
 * slides are vertical offsets taken from float lerpers.
 */
using System.Collections.Generic;
using System.Linq;


using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SEngine;
using SEngine.Localization;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.LanguageSelect
{
    class LanguageSelectManager
    {
        List<LanguageFlag> languageflags;

        /// <summary>
        /// originallanguage is the language in effect. It changes only when OK is confirmed, and
        /// DoNew compares the current choice against it.
        /// </summary>
        Language originallanguage;
        Language LanguageSelectedInThisMenu;

        FendeMex.GenericUI.UITextButton backbutton;
        FendeMex.GenericUI.UITextButton confirmbutton;

        bool FlagsAreLerping = false;

        LerpHandler_Float ButtonLerper;
        LerpHandler_Float Backbuttonlerper;

        Vector2 ButtonOffset;
        Vector2 BackButtonOffset;

        public LanguageSelectManager(Player player)
        {
            originallanguage = player.GetLanguage();

            LanguageSelectedInThisMenu = originallanguage;

            languageflags = new List<LanguageFlag>();
            languageflags.Add(new LanguageFlag(Language.English, player.GetLanguage(), 0));
            languageflags.Add(new LanguageFlag(Language.French, player.GetLanguage(), 1));
            languageflags.Add(new LanguageFlag(Language.Chinese_Simplified, player.GetLanguage(), 2));

            // The flags sit at X 312, 512 and 712 on the row Y 384.
            int DeducedDistance = 200;
            languageflags[0].vLocation.X = 512 - DeducedDistance;
            languageflags[1].vLocation.X = 512;
            languageflags[2].vLocation.X = 512+ DeducedDistance;
            for (int i = 0; i < languageflags.Count; i++)
            {
                languageflags[i].vLocation.Y = 384;
            }

            ButtonLerper = new LerpHandler_Float();
            Backbuttonlerper = new LerpHandler_Float();

            backbutton = GenericUI.ButtonGetter.GetBackButton();
        }

        public bool UpdateLanguageSelectManager(Player player, float DeltaTime, Vector2[] MultiTouchTapArray)
        {
            ButtonLerper.UpdateLerpHandler(DeltaTime);
            ButtonOffset = new Vector2(0, ButtonLerper.Value);

            Backbuttonlerper.UpdateLerpHandler(DeltaTime);
            BackButtonOffset = new Vector2(0, Backbuttonlerper.Value);

            
            for (int i = 0; i < languageflags.Count; i++)
            {
                if (languageflags[i].UpdateLanguageFlag(player, DeltaTime))
                {
                    // Tapping the already selected flag does nothing, so DoNew runs only when the
                    // choice changes.
                    if (!languageflags[i].GetSelected())
                    {
                        LanguageSelectedInThisMenu = languageflags[i].thislanguage;

                        for (int j = 0; j < languageflags.Count; j++)
                        {
                            if (i != j)
                            {
                                languageflags[j].Select(false);
                            }
                           
                        }
                        languageflags[i].Select(true);

                        DoNew();
                        
                    }
                }
            }

            if (backbutton.IsClicked(player.player.touchinput, BackButtonOffset, 0, 0, false))
            {
                for (int i = 0; i < languageflags.Count; i++)
                {
                    // Each flag's Exit restarts its lerp from 0 to 1, and FlagsAreLerping then
                    // waits for them.
                    languageflags[i].Exit(i);
                }
                FlagsAreLerping = true;
            }

            // Only the last flag's lerper is watched. When it reaches 1 the caller is told to
            // close the menu, and the confirm check is skipped for that frame.
            if (FlagsAreLerping && languageflags[languageflags.Count-1].lerper.Value == 1)
            {
                FlagsAreLerping = false;
                return true;
            }
            else
            {
                if (confirmbutton != null)
                {
                    // The OK button stays allocated after sliding away, so this check for 0 is
                    // what keeps it from being pressed while away or still moving.
                    if (ButtonLerper.Value == 0)
                    {
                        if (confirmbutton.IsClicked(player.player.touchinput, ButtonOffset, 0, 0, false))
                        {
                            ButtonLerper.SetLerp(false, 0, 512, 3);

                            // Updating originallanguage makes the confirmed language the new
                            // baseline, so picking it again later hides OK rather than showing it.
                            originallanguage = LanguageSelectedInThisMenu;

                            player.SetLanguage(LanguageSelectedInThisMenu);

                            // Localization is switched and reloaded before the font set and
                            // modifiers are loaded for the same language, and the player is saved
                            // last.
                            Localization.SetUserLanguage(LanguageSelectedInThisMenu);
                            Localization.ReloadLocalization();
                            Font.LoadFontSet.LoadLanguage(LanguageSelectedInThisMenu);
                            Font.FontHolder.LoadLanguageModifiers(LanguageSelectedInThisMenu);

                            player.SaveThisPlayer(false, false);
                        }
                    }
                }
                
            }
            
            return false;
        }

        public void DoNew()
        {
            // For example, with English in effect, tapping French slides OK from 512 to 0; tapping
            // English again slides it back from 0 to 512.
            if (originallanguage != LanguageSelectedInThisMenu)
            {
                if (confirmbutton == null)
                {
                    // Created on first need and then kept.
                    confirmbutton = GenericUI.ButtonGetter.GetOKButton();
                }
                ButtonLerper.SetLerp(false, 512, 0, 3);
            }
            else
            {
                if (confirmbutton != null)
                {
                    ButtonLerper.SetLerp(false, 0, 512, 3);
                }
            }
        }

        public void DrawLanguageSelectManager(Vector2 offset)
        {
            for (int i = 0; i < languageflags.Count; i++)
            {
                languageflags[i].DrawLanguageFlag(Vector2.Zero);
            }

            backbutton.DrawButton(AssetContainer.pointspritebatch, BackButtonOffset);

            if (confirmbutton != null)
            {
                confirmbutton.DrawButton(AssetContainer.pointspritebatch, ButtonOffset);
            }
        }

      
        float lerpspeed = 1.7f;
    }
}
