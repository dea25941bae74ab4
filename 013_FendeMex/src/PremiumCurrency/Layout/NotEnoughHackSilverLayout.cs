/*
 * Shows a smaller 5x3 frame with a title and description supplied by the caller, a back button,
 * and a buy-hacksilver icon button. SetTitle and SetDescription change the text afterwards;
 * SetDescription rebuilds the whole string manager. Input is accepted only after lerpComplete, and
 * back is checked before buy. Draw positions the buy button itself each frame, because that button
 * is not one of the ButtonManager buttons.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Input;
using FendeMex.GenericUI;
using FendeMex.Icons;
using FendeMex.PremiumCurrency.Strings;
using FendeMex.TownMenu;
using FendeMex.Utility;

namespace FendeMex.PremiumCurrency.Layout;

internal class NotEnoughHackSilverLayout : BaseLayout
{
    private UITextButton backButton;

    private UIIconButton hacksilverButton;

    private FrameSpecialStringPlacementManager frameSpecialStringsManager;

    public NotEnoughHackSilverLayout(string title, string[] description)
    {
        frameBox = new UITiledFramebox(5, 3, SceneData.PixelScale);
        frameBox.vLocation = CommonData.FrameboxInitialPosTopOfScreen;
        frameBox.title = title;
        buttons = ButtonManager.CreateButtons(BUTTON_LAYOUT.SINGLE_BACK_BUTTON);
        backButton = buttons[0] as UITextButton;
        // Current and target Y are pinned to the start position, so nothing moves until the target
        // changes.
        yLerper.Value = (yLerper.TargetValue = frameBox.vLocation.Y);
        ProcessSpecialString(description);
        hacksilverButton = new UIIconButton(IconData.GetRectange(IconData.SPRITE.BUY_HACKSILVER), IconData.GetTexture(IconData.SPRITE.BUY_HACKSILVER));
        // Only the width is reduced, to 70%; the height scale is left unchanged.
        hacksilverButton.scaleVec.X *= 0.7f;
    }

    /// <summary>
    /// Every call builds a new manager, replacing the old one; the vertical offset is zero here,
    /// whereas the hero level-up frame uses 125.
    /// </summary>
    public void ProcessSpecialString(string[] description)
    {
        List<SpecialString> specialStrings = new List<SpecialString>();
        foreach (string text in description)
        {
            specialStrings.Add(new SpecialString(text, "center", CommonData.FrameTextColor));
        }
        frameSpecialStringsManager = new FrameSpecialStringPlacementManager(specialStrings, this, FrameSpecialStringPlacementManager.ALIGNMENT.CENTER, 0f, 0f);
    }

    public void SetTitle(string _title)
    {
        frameBox.title = _title;
    }

    public void SetDescription(string[] description)
    {
        ProcessSpecialString(description);
    }

    public override void LerpIn()
    {
        base.LerpIn();
    }

    public override void LerpOut()
    {
        base.LerpOut();
    }

    public override BUTTON_RESULT UpdateButtons(float DeltaTime, Player player)
    {
        TouchInput touchinput = player.player.touchinput;
        if (lerpComplete)
        {
            // The buy button is tested against the vLocation set by the last Draw; before the
            // first Draw it sits at its constructed position.
            if (backButton.IsClicked(touchinput, Vector2.Zero))
            {
                return BUTTON_RESULT.BACK;
            }
            if (hacksilverButton.IsClicked(touchinput, Vector2.Zero))
            {
                return BUTTON_RESULT.BUY_HACKSILVER;
            }
        }
        return BUTTON_RESULT.NONE;
    }

    public override void Draw(SpriteBatch pointspritebatch)
    {
        if (!ShouldNotDraw())
        {
            frameBox.DrawFramebox(pointspritebatch);
            frameSpecialStringsManager.DrawStrings(pointspritebatch);
            Vector2 topScreenPos = frameBox.GetTopScreenPos();
            hacksilverButton.vLocation.X = topScreenPos.X;
            // Placed 180*ratio below the frame top and horizontally at the frame top's X.
            hacksilverButton.vLocation.Y = topScreenPos.Y + 180f * Sengine.ScreenRatioUpwardsMultiplier.Y;
            hacksilverButton.DrawButton(pointspritebatch, Vector2.Zero);
            ButtonManager.Draw(frameBox, pointspritebatch, BUTTON_LAYOUT.SINGLE_BACK_BUTTON, buttons);
        }
    }
}
