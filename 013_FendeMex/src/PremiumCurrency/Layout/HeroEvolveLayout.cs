/*
 * Asks the player to confirm evolving the hero selected in HeroSelectButtonManager. It shows one
 * portrait on each side with an animated hero soul between them. The constructor copies the evolve
 * cost from LevelUpViewManager into LayoutSharedData and the prompt text, and lays everything out
 * relative to the frame, which starts off screen above. UpdateButtons advances the soul animation
 * on every call. Back sets the PremiumCurrencyManager status-bar flag and returns BACK, while yes
 * only returns SENDHSOUL; any actual evolve is left to the caller handling that result.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Input;
using System;
using System.Collections.Generic;
using FendeMex.Icons;
using FendeMex.LevelUpView;
using FendeMex.HeroInfo;
using FendeMex.TownMenu;
using FendeMex.TownMenu.Recruitment.Heroes;
using HeroButtons = FendeMex.TownMenu.Recruitment.Heroes.HeroButtons;
using FendeMex.Utility;
using FendeMex.GenericUI.HeroSouls;
using FendeMex.GenericUI;
using FendeMex.PremiumCurrency.Strings;

namespace FendeMex.PremiumCurrency.Layout
{
    // hero evolve confirmation layout
    class HeroEvolveLayout : BaseLayout
    {
        UITextButton backButton;
        UITextButton yesButton;

        FrameSpecialStringPlacementManager frameStrings;

        GameObject heroImage;
        GameObject heroImageEvolved;

        HeroSoulObject herosoul;
        Texture2D texturetodrawherowith;

        public HeroEvolveLayout() :
            base()
        {
            // GetHeroPortraitRectangle receives this field by ref and may replace it. Both
            // portraits are drawn with whatever texture the field holds after the second call.
            this.texturetodrawherowith = AssetContainer.PeopleSheet;

            // Initialise the frame and frame location (off screen above)
            frameBox = new UITiledFramebox(6, 4, SceneData.PixelScale, UITiledFramebox.STYLE.STANDARD);
            frameBox.vLocation.X = Sengine.ReferenceScreenRes.X * 0.5f;
            frameBox.vLocation.Y = -Sengine.ReferenceScreenRes.Y * 0.5f;
            initialYValue = frameBox.vLocation.Y;
            frameBox.title = "EVOLVE HERO";
            // Get buttons
            buttons = ButtonManager.CreateButtons(BUTTON_LAYOUT.BACK_AND_YES);
            backButton = buttons[0] as UITextButton;
            yesButton = buttons[1] as UITextButton;
            this.yLerper.Value = this.yLerper.TargetValue = frameBox.vLocation.Y;

           LayoutSharedData.goldToSpend = LevelUpViewManager.CostInHSForEvolve;
            // Colour tags switch between orange and the normal frame colour. The hero name and the
            // cost are orange, and the last tag restores the normal colour before the question
            // mark.
            SetText(new string[] { "WOULD YOU LIKE TO EVOLVE", CommonData.FrameTextOrangeColorTag + HeroNames.GetHeroTypeToString((HeroInfo.HEROTYPE)HeroButtons.HeroSelectButtonManager.SelectedJeroForLevellingUp) 
                , CommonData.FrameTextColorTag+"BY PAYING TRIBUTE TO ODIN WITH ", CommonData.FrameTextOrangeColorTag+LevelUpViewManager.CostInHSForEvolve.ToString()+ " HERO SOULS"+CommonData.FrameTextColorTag+"?"});

            herosoul = new HeroSoulObject(false);
            heroImageEvolved = new GameObject();            
            // The last argument selects the portrait rectangle: true for heroImageEvolved here,
            // and false for heroImage below.
            heroImageEvolved.DrawRect = HeroData.GetHeroPortraitRectangle((HeroInfo.HEROTYPE)HeroButtons.HeroSelectButtonManager.SelectedJeroForLevellingUp, ref texturetodrawherowith, true);
            heroImageEvolved.SetDrawOriginToCentre();
            heroImageEvolved.vLocation.X = 0;
            heroImageEvolved.vLocation.Y = -50;
            heroImageEvolved.scale = SceneData.PixelScale;

            heroImage = new GameObject();
            heroImage.DrawRect = HeroData.GetHeroPortraitRectangle((HeroInfo.HEROTYPE)HeroButtons.HeroSelectButtonManager.SelectedJeroForLevellingUp, ref texturetodrawherowith,false);
            heroImage.SetDrawOriginToCentre();
            heroImage.vLocation.X = 0;
            heroImage.vLocation.Y = -50;
            heroImage.scale = SceneData.PixelScale;
            // Vector2 is a struct, so the soul takes a copy of (0, -50) before the portraits
            // shift. The result is heroImage at X -100, the soul at X 0 and heroImageEvolved at X
            // +100, all offset by the frame's location when drawn.
            this.herosoul.vLocation= this.heroImage.vLocation;
            heroImage.vLocation.X -= 100;
            heroImageEvolved.vLocation.X += 100;

            // offset is 100 * ratio - 100. For example, a ratio of 1.3 gives 30 and moves all
            // three objects up from Y -50 to -80, while a ratio below 1 gives a negative offset
            // and moves them down.
            if (Sengine.ScreenRatioUpwardsMultiplier.Y > 0)
            {
                float offset = 100 * Sengine.ScreenRatioUpwardsMultiplier.Y;
                offset = offset - 100;
                this.heroImageEvolved.vLocation.Y -= offset;
                this.heroImage.vLocation.Y -= offset;
                this.herosoul.vLocation.Y -= offset;
            }
        }

        void SetText(string[] strings)
        {
            List<SpecialString> sList = new List<SpecialString>();
            foreach (String sString in strings)
            {
                SpecialString foo = new SpecialString(sString, "center", CommonData.FrameTextColor);
                sList.Add(foo);
            }
            frameStrings = new FrameSpecialStringPlacementManager(sList, this, FrameSpecialStringPlacementManager.ALIGNMENT.CENTER, 125);
        }

        public override BUTTON_RESULT UpdateButtons(float DeltaTime, Player player)
        {
            BUTTON_RESULT res = BUTTON_RESULT.NONE;

            this.herosoul.UpdateHeroSoulObject(DeltaTime);
            // Back is checked before yes, so back wins if both register in one update. Neither
            // check waits for the frame's lerp.
            if (backButton.IsClicked(player.player.touchinput, Vector2.Zero, 0, 0)|| player.inputmap.BackTapped)
            {
                player.inputmap.ConsumBackButton();
                PremiumCurrencyManager.StartLerpingOffStatusBar = true;
                res = BUTTON_RESULT.BACK;
            }
            else if (yesButton.IsClicked(player.player.touchinput, Vector2.Zero, 0, 0))
            {
                res = BUTTON_RESULT.SENDHSOUL;
            }
            return res;
        }

        public override void Draw(SpriteBatch pointspritebatch)
        {
           
            frameBox.DrawFramebox(pointspritebatch, Vector2.Zero);
            if (frameStrings != null)
                frameStrings.DrawStrings(pointspritebatch);
            // The draw order puts the soul above heroImage and draws heroImageEvolved last, on top
            // of both.
            this.heroImage.Draw(pointspritebatch, texturetodrawherowith, this.frameBox.vLocation);
            this.herosoul.DrawHeroSoulObject(pointspritebatch, this.frameBox.vLocation);
            this.heroImageEvolved.Draw(pointspritebatch, texturetodrawherowith, this.frameBox.vLocation);
            ButtonManager.Draw(frameBox, pointspritebatch, BUTTON_LAYOUT.BACK_AND_YES, buttons);
        }
    }
}
