/*
 * Shows a frame offering to hire mercenaries for hacksilver. It has back, hire and buy-hacksilver
 * buttons, created in that index order by ButtonManager for MERCENARIES_BUTTONS. Each
 * UpdateButtons call refreshes the hacksilver label from the inventory. Clicks count only after
 * lerpComplete, and the first hit in the order back, hire, buy decides the result. Draw stacks the
 * message lines down from the frame top, then a sub-message with a small hacksilver icon, then the
 * buttons, with every vertical step scaled by the screen ratio.
 */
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

internal class MercenariesLayout : BaseLayout
{
    private string[] framedMessage;

    private SpecialString subMessage;

    private GameObject hackSilverIcon;

    private UITextButton backButton;

    private UITextButton hireButton;

    private UIIconButton buysilverButton;

    private UIIconAndLabel hacksilverLabel;

    /// <summary>
    /// Unscaled gap between the frame top and the first message line.
    /// </summary>
    private float framedMessageOffsetY = 80f;

    public MercenariesLayout()
    {
        frameBox = new UITiledFramebox(6, 4, SceneData.PixelScale);
        frameBox.vLocation = CommonData.FrameboxInitialPosTopOfScreen;
        frameBox.title = SEngine.Localization.Localization.GetText(1370);
        framedMessage = StringData.MERCENARIES_FRAME_MSG;
        hackSilverIcon = new GameObject();
        hackSilverIcon.DrawRect = IconData.GetRectange(IconData.SPRITE.HACKSILVER);
        hackSilverIcon.SetDrawOriginToCentre();
        hackSilverIcon.scale = SceneData.PixelScale;
        // These casts depend on the index order ButtonManager uses; with `as`, a type mismatch
        // gives null rather than an exception.
        buttons = ButtonManager.CreateButtons(BUTTON_LAYOUT.MERCENARIES_BUTTONS);
        backButton = buttons[0] as UITextButton;
        hireButton = buttons[1] as UITextButton;
        buysilverButton = buttons[2] as UIIconButton;
        hacksilverLabel = new UIIconAndLabel(IconData.SPRITE.HACKSILVER_SMALL);
        string subMessageString = StringData.USE_XX_HACKSILVER;
        subMessage = new SpecialString(subMessageString, "center", CommonData.FrameTextColor, IconData.SPRITE.HACKSILVER_SMALL);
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
        // Refreshed on every call, even while the frame is still sliding.
        hacksilverLabel.label = player.inventory.Gipc().ToString();
        TouchInput touchinput = player.player.touchinput;
        // Input is ignored until the slide-in finishes, so taps during the animation do nothing.
        if (lerpComplete)
        {
            if (backButton.IsClicked(touchinput, Vector2.Zero))
            {
                return BUTTON_RESULT.BACK;
            }
            if (hireButton.IsClicked(touchinput, Vector2.Zero))
            {
                return BUTTON_RESULT.CONFIRMATION_FOR_MERCENARIES;
            }
            if (buysilverButton.IsClicked(touchinput, Vector2.Zero))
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
            Vector2 topScreenPos = frameBox.GetTopScreenPos();
            // With a ratio of 1.2 the first line sits 96 below the frame top, and each following
            // line is 22*1.2 = 26.4 lower.
            topScreenPos.Y += framedMessageOffsetY * Sengine.ScreenRatioUpwardsMultiplier.Y;
            float lineHeight = 22f;
            foreach (string line in framedMessage)
            {
                TextFunctions.DrawJustifiedText(line, SceneData.PixelScale, topScreenPos, CommonData.FrameTextColor, 1f, CommonData.FrameTextFont, pointspritebatch);
                topScreenPos.Y += lineHeight * Sengine.ScreenRatioUpwardsMultiplier.Y;
            }
            // One blank line's gap before the sub-message; with three message lines it lands at
            // (80 + 22*4)*ratio = 168*ratio below the top.
            topScreenPos.Y += lineHeight * Sengine.ScreenRatioUpwardsMultiplier.Y;
            subMessage.DrawString(pointspritebatch, topScreenPos);
            ButtonManager.Draw(frameBox, pointspritebatch, BUTTON_LAYOUT.MERCENARIES_BUTTONS, buttons);
        }
    }
}
