/*
 * Shows a confirmation frame asking whether to spend gold to level up the hero whose index is in
 * HeroSelectButtonManager.SelectedJeroForLevellingUp. The constructor fixes the frame's start
 * position and pins the Y lerper there. It also writes the level-up gold cost into the static
 * LayoutSharedData.goldToSpend and builds four centred text lines plus the hero portrait.
 * UpdateButtons only reports BACK or SPEND_GOLD; the shown code deducts no gold, so acting on the
 * result is left to the caller. Draw renders the frame, text, portrait and buttons, with the
 * portrait positioned relative to the frame.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Input;
using FendeMex;
using FendeMex.GenericUI;
using FendeMex.HeroInfo;
using FendeMex.Icons;
using FendeMex.LevelUpView;
using FendeMex.PremiumCurrency.Strings;
using FendeMex.TownMenu;
using FendeMex.TownMenu.Recruitment.Heroes.HeroButtons;
using FendeMex.Utility;
using Vector2 = Microsoft.Xna.Framework.Vector2;

namespace FendeMex.PremiumCurrency.Layout;

internal class HeroLevelUpLayout : BaseLayout
{
    private UITextButton backButton;

    private UITextButton yesButton;

    private FrameSpecialStringPlacementManager frameStrings;

    private GameObject heroImage;

    private Texture2D texturetodrawherowith;

    public HeroLevelUpLayout(Player player)
    {
        frameBox = new UITiledFramebox(6, 4, SceneData.PixelScale);
        frameBox.vLocation.X = Sengine.ReferenceScreenRes.X * 0.5f;
        // Starts at negative half the reference height; for a reference height of 1280 that is
        // -640, and initialYValue keeps that value.
        frameBox.vLocation.Y = (0f - Sengine.ReferenceScreenRes.Y) * 0.5f;
        initialYValue = frameBox.vLocation.Y;
        frameBox.title = "LEVEL UP HERO";
        buttons = ButtonManager.CreateButtons(BUTTON_LAYOUT.BACK_AND_YES);
        backButton = buttons[0] as UITextButton;
        yesButton = buttons[1] as UITextButton;
        // Current and target are both set to the start Y, so the frame does not move until
        // something else changes TargetValue.
        yLerper.Value = (yLerper.TargetValue = frameBox.vLocation.Y);
        // The amount goes into static shared data, so building another of these layouts overwrites
        // it; the fourth text line reads it back from there.
        LayoutSharedData.goldToSpend = LevelUpViewManager.GoldCostForLevelUp.GetItemCount(LootUsage.LootType.Gold);
        // Colour tags switch the hero name and the gold amount to orange; the last line switches
        // back to the frame colour before the question mark.
        SetText(new string[4]
        {
            "Would you like to level up",
            CommonData.FrameTextOrangeColorTag + HeroNames.GetHeroTypeToString((HEROTYPE)HeroSelectButtonManager.SelectedJeroForLevellingUp),
            CommonData.FrameTextColorTag + "by paying tribute to Odin for",
            CommonData.FrameTextOrangeColorTag + LayoutSharedData.goldToSpend + " GOLD" + CommonData.FrameTextColorTag + "?"
        });
        heroImage = new GameObject();
        // The texture is filled through the ref argument and is the one Draw uses; the final flag
        // is true only when that hero's evolution level equals 1.
        heroImage.DrawRect = HeroData.GetHeroPortraitRectangle((HEROTYPE)HeroSelectButtonManager.SelectedJeroForLevellingUp, ref texturetodrawherowith, player.herostatusinfo.herostatuses[HeroSelectButtonManager.SelectedJeroForLevellingUp].GetEvolutionLevel() == 1);
        heroImage.SetDrawOriginToCentre();
        heroImage.vLocation.X = 0f;
        // This position is relative to the frame, because Draw passes frameBox.vLocation as the
        // offset.
        heroImage.vLocation.Y = -50f;
        heroImage.scale = SceneData.PixelScale;
        // The raise is 100*m - 100, so m = 1.2 lifts the portrait by 20 to Y = -70, while any m
        // below 1 gives a negative raise that moves it down.
        if (Sengine.ScreenRatioUpwardsMultiplier.Y > 0f)
        {
            float extraRaise = 100f * Sengine.ScreenRatioUpwardsMultiplier.Y;
            extraRaise -= 100f;
            heroImage.vLocation.Y -= extraRaise;
        }
    }

    /// <summary>
    /// Each call wraps every line in a centred SpecialString and replaces frameStrings with a new
    /// placement manager.
    /// </summary>
    private void SetText(string[] strings)
    {
        List<SpecialString> specialStrings = new List<SpecialString>();
        foreach (string line in strings)
        {
            specialStrings.Add(new SpecialString(line, "center", CommonData.FrameTextColor));
        }
        frameStrings = new FrameSpecialStringPlacementManager(specialStrings, this, FrameSpecialStringPlacementManager.ALIGNMENT.CENTER, 125f, 0f);
    }

    public override BUTTON_RESULT UpdateButtons(float DeltaTime, Player player)
    {
        BUTTON_RESULT result = BUTTON_RESULT.NONE;
        // Back, whether the button or the device back tap, is tested before yes, and there is no
        // lerpComplete gate here as in the other layouts. The back tap is consumed and the status
        // bar is told to slide off only on this path.
        if (backButton.IsClicked(player.player.touchinput, Vector2.Zero) || player.inputmap.BackTapped)
        {
            player.inputmap.ConsumBackButton();
            result = BUTTON_RESULT.BACK;
            PremiumCurrencyManager.StartLerpingOffStatusBar = true;
        }
        else if (yesButton.IsClicked(player.player.touchinput, Vector2.Zero))
        {
            result = BUTTON_RESULT.SPEND_GOLD;
        }
        return result;
    }

    public override void Draw(SpriteBatch pointspritebatch)
    {
        frameBox.DrawFramebox(pointspritebatch);
        // Guards the case where SetText has not yet built the placement manager.
        if (frameStrings != null)
        {
            frameStrings.DrawStrings(pointspritebatch);
        }
        // The portrait is drawn with the frame's location as offset, so it follows the frame while
        // it slides.
        heroImage.Draw(pointspritebatch, texturetodrawherowith, frameBox.vLocation);
        ButtonManager.Draw(frameBox, pointspritebatch, BUTTON_LAYOUT.BACK_AND_YES, buttons);
    }
}
