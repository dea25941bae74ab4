/*
 * Handles the Back and Play buttons on the advert screen. A lerped horizontal offset slides them
 * off and back on, and clicks are read only while that offset is exactly 0. Back can come from a
 * tap or from the platform back input. Play is read only when a network ad or an internal advert
 * can be played, and presses are discarded during a screen fade or the first 0.4 seconds.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.GenericUI;
using Localization = SEngine.Localization;

namespace FendeMex.Adverrtising.TunnelOfTimeButtonManager
{
    class TunnelOfTimeButtons
    {
        UITextButton BackButton;
        UITextButton PlayButton;

        LerpHandler_Float lerper;
        Vector2 Offset;

        /// <summary>
        /// Counts time since construction, so presses in the first 0.4 seconds can be ignored.
        /// </summary>
        float SCreenTimer;

        public TunnelOfTimeButtons()
        {
            BackButton = ButtonGetter.GetBackButton();
            PlayButton = new UITextButton(Localization.Localization.GetText(7), 1f);
            PlayButton.vLocation = new Vector2(768, 675);

            lerper = new LerpHandler_Float();
            SCreenTimer = 0;
        }

        public void BringBackOn()
        {
            lerper.SetLerp(false, 0, 0, 2f);
        }

        public void UpdateTunnelOfTimeButtons(Player player, ref bool PressedBack, ref bool PressedPlay, float DeltaTime, bool CanPlayInternalAdvert)
        {
            SCreenTimer += DeltaTime;

            lerper.UpdateLerpHandler(DeltaTime);
            Offset = new Vector2(lerper.Value, 0);

            // Input is read only while the buttons rest at offset 0, never while they are sliding.
            // While sliding, the ref flags are left as the caller passed them.
            if (Offset.X == 0)
            {
                if (Game1.screenfade.FadeActive == false)
                {
                    PressedBack = BackButton.IsClickedTapArray(player.player.touchinput, Vector2.Zero, 0, 0);
                    // The back input is consumed so it does not also trigger another handler.
                    if (player.inputmap.BackTapped)
                    {
                        PressedBack = true;
                        player.inputmap.ConsumBackButton();
                    }

                    if (SpringAdvert.AdvertManager_Android.ThereAreAdsToShow() || CanPlayInternalAdvert)
                    {
                        PressedPlay = PlayButton.IsClicked(player.player.touchinput, Vector2.Zero, 0, 0, false);
                    }

                    // All touch input is emptied after a press, so the same tap cannot also act on
                    // whatever appears next.
                    if (PressedBack || PressedPlay)
                    {
                        player.player.touchinput.EmptyTouchInput();
                    }
                }
                // This runs after input was read and possibly emptied, so a press during a fade or
                // early on is both discarded and consumed.
                if (Game1.screenfade.FadeActive || SCreenTimer < 0.4f)
                {
                    PressedBack = false;
                    PressedPlay = false;
                }
            }
        }

        public void LerpOff()
        {
            lerper.SetLerp(false, 0, 512, 3f);
        }

        public void DrawTunnelOfTimeButtons(SpriteBatch pointspritebatch, bool IsForINternalAdvert)
        {
           
            // Back moves by -Offset and Play by +Offset, so a nonzero lerp value moves them in
            // opposite horizontal directions.
            BackButton.DrawButton(pointspritebatch, -Offset);

            if (SpringAdvert.AdvertManager_Android.ThereAreAdsToShow() || IsForINternalAdvert)
            {
                // Play is drawn in both cases, and bActive shows whether it is available.
                PlayButton.bActive = true;
                PlayButton.DrawButton(pointspritebatch, Offset);
            }
            else
            {
                PlayButton.bActive = false;
                PlayButton.DrawButton(pointspritebatch, Offset);
            }
        }
    }
}
