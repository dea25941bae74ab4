/*
 * Draws the support owl: a sprite with a small animated owl drawn at its beak offset. Tapping it
 * opens a support email. It starts parked at a fly offset of (1000, -500), and FlyIn and FlyOff
 * lerp that offset to zero and back. The drawn position is the world position from
 * SetActualPosition, plus a random bob from a two-sine oscillator scaled by flightVariance, plus
 * the fly offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Spring.Comms;
using SEngine;
using SEngine.Input;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.Support
{
    class EmailOwl : GameObject
    {

        owls.Owl owl;

        Vector2 offsetToBeak;

        LerpHandler_Vector2 offset;

        SEngine.Objects.DualSinOscillator osci;

        float flightVariance;

        Vector2 _actualPosition;

        EmailSender emailsender;

        public EmailOwl()
        {
            emailsender = new EmailSender();

            DrawRect = new Rectangle(304, 43, 30, 44);
            scale = SceneData.PixelScale;
            offsetToBeak = new Vector2(11 * SceneData.PixelScale, 0);

            owl = new owls.Owl();

            offset = new LerpHandler_Vector2();

            offset.Value= offset.TargetValue = new Vector2(1000, -500);

            // Each oscillator rate is a random 0.20 to 0.49, and flightVariance is 5 to 9, because
            // Random.Next excludes its upper bound.
            osci = new SEngine.Objects.DualSinOscillator(Game1.Rnd.Next(20, 50) * 0.01f, Game1.Rnd.Next(20, 50) * 0.01f, 1, 1);

            flightVariance = Game1.Rnd.Next(5, 10);
        }

        public void SetActualPosition(Vector2 actualPosition)
        {
            this._actualPosition = actualPosition;
        }

        public void FlyIn()
        {
            // The lerp duration is Next(300, 400) * 0.002, which gives 0.6 to 0.798.
            this.offset.SetLerp(true, offset.Value, Vector2.Zero, Game1.Rnd.Next(300, 400) * 0.002f,false);
        }

        public void FlyOff()
        {
            this.offset.SetLerp(true, offset.Value, new Vector2(1000, -500), Game1.Rnd.Next(300, 400) * 0.002f, false);
        }

        public bool CheckForSupportTaps(TouchInput touchinput)
        {
            bool Tap = false;

            // A negative X in the first release slot means there was no release this frame. The
            // hit test uses only the resting world position, without the bob or fly offset that
            // DrawEmailOwl adds.
            if (touchinput.ReleaseTapArray[0].X >= 0)
            {
                Vector2 PositionToDraw = RenderMath.TranslateWorldSpaceToScreenSpace(_actualPosition);

                Tap = MathStuff.CheckPointCollision(false, PositionToDraw, scale, DrawRect.Width, DrawRect.Height * Sengine.ScreenRatioUpwardsMultiplier.Y, touchinput.ReleaseTapArray[0]);
            }

            return Tap;
        }

        public void UpdateEmailOwl(float deltaTime, TouchInput touchinput, Player player)
        {
            bool ret = CheckForSupportTaps(touchinput);

            if (ret)
            {
                emailsender.Setup(player);
            }

            this.offset.UpdateLerpHandler(deltaTime);

            osci.UpdateDualSinOscillator(deltaTime);

            owl.UpdateOwl(deltaTime);
        }

        public void DrawEmailOwl(SpriteBatch pointSpriteBatch)
        {
            // The screen position is stored in vLocation, which SupportManager reads to tell when
            // the owl has left the screen.
            Vector2 PositionToDraw = RenderMath.TranslateWorldSpaceToScreenSpace(this._actualPosition + osci.CurrentOffset * flightVariance + offset.Value);

            this.vLocation = PositionToDraw;


            //draw owl sitting
            owl.DrawOwl(pointSpriteBatch, this.vLocation + offsetToBeak);

            this.Draw(pointSpriteBatch, AssetContainer.UISheet);
        }



    }
}
