/*
 * Shows a yes/no dialog that asks whether to spend an amount of hacksilver, with an optional extra
 * line of text. The constructor builds the framebox off-screen above the top edge and leaves two
 * text slots empty. LerpIn fills those slots from LayoutSharedData.hacksilverToSpend, so the
 * dialog shows whatever amount was stored when it is brought in. Once the slide-in has finished,
 * UpdateButtons turns taps into BUTTON_RESULT values, and Draw renders the text lines and the
 * buttons.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Utility;
using FendeMex.Icons;
using FendeMex.GenericUI;

namespace FendeMex.PremiumCurrency.Layout
{
    class ConfirmationLayout : BaseLayout
    {
        UITextButton yesButton;
        UITextButton noButton;
        List<SpecialString> displayStrings;
        public string additionalLine = " ";
        bool notEnoughHacksilver = false;

        public ConfirmationLayout(string _additionalLine)
        {
            additionalLine = _additionalLine;
            frameBox = new UITiledFramebox(5, 3, TownMenu.SceneData.PixelScale, UITiledFramebox.STYLE.STANDARD);
            frameBox.vLocation = CommonData.FrameboxInitialPosTopOfScreen;
            frameBox.title = "CONFIRM";
            buttons = ButtonManager.CreateButtons(BUTTON_LAYOUT.YES_AND_NO);

            // CreateButtons for YES_AND_NO puts No at index 0 and Yes at index 1; swapping these
            // would reverse the results returned below.
            noButton = buttons[0] as UITextButton;
            yesButton = buttons[1] as UITextButton;
            // Value and target both equal the start height, so the lerper begins at rest in the
            // off-screen position.
            yLerper.Value = yLerper.TargetValue = frameBox.vLocation.Y;
            displayStrings = new List<SpecialString>()
            {
                new SpecialString("ARE YOU SURE YOU WANT TO SPEND", "center", CommonData.FrameTextColor),
                null,
                null
            };
        }

        public override void LerpIn()
        {
            base.LerpIn();
            // These lines are built here rather than in the constructor so the amount matches the
            // shared value when the dialog appears. Draw calls DrawString on every slot, so this
            // must run before the first draw.
            displayStrings[1] = new SpecialString(LayoutSharedData.hacksilverToSpend.ToString() + " [ICON]", "center", CommonData.FrameTextOrangeColor, IconData.SPRITE.HACKSILVER_SMALL);
            displayStrings[2] = new SpecialString(additionalLine, "center", CommonData.FrameTextColor);
        }

        public override void LerpOut()
        {
            base.LerpOut();
        }

        public override BUTTON_RESULT UpdateButtons(float DeltaTime, Player player)
        {
            SEngine.Input.TouchInput touchInput = player.player.touchinput;
            // Taps are ignored while the box is still sliding. Yes is tested before No, so Yes
            // wins if both register in the same frame.
            if (lerpComplete)
            {
                if (yesButton.IsClicked(touchInput, Vector2.Zero))
                {
                    if (notEnoughHacksilver)
                    {
                        return BUTTON_RESULT.BUY_HACKSILVER;
                    }
                    else
                    {
                        return BUTTON_RESULT.SPEND_PREMIUM_MONEY;
                    }
                }
                else
                {
                    if (noButton.IsClicked(touchInput, Vector2.Zero))
                    {
                        return BUTTON_RESULT.NO;
                    }
                }
            }

            return BUTTON_RESULT.NONE;
        }

        public override void Draw(SpriteBatch pointspritebatch)
        {
            if (ShouldNotDraw()) return;
            frameBox.DrawFramebox(pointspritebatch, Microsoft.Xna.Framework.Vector2.Zero);
            float posX = SEngine.Sengine.ReferenceScreenRes.X * 0.5f;
            // Lines start 90 units below the frame top and step 30 apart, both scaled by the
            // upward screen ratio; with a ratio of 1 the three lines sit at top+90, top+120 and
            // top+150.
            Vector2 pos = new Vector2(posX, frameBox.GetTopScreenPos().Y + SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y * 90.0f);
            float separationY = 30.0f;
            foreach (SpecialString stringToDraw in displayStrings)
            {
                stringToDraw.DrawString(pointspritebatch, pos);
                pos.Y += separationY * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y;
            }

            ButtonManager.Draw(frameBox, pointspritebatch, BUTTON_LAYOUT.YES_AND_NO, buttons);
        }
    }
}
