/*
 * Puts a black rectangle over the whole screen and moves its alpha toward a target each update.
 * Callers start a fade with BeginFade or BeginCustomFade, or jump straight to a state with
 * InstantFade, then poll the completion flags.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SEngine
{
    /// <summary>
    /// A black layer over the whole screen. A fade moves fAlpha toward its target at FadeSpeed per
    /// second; FadeToBlackComplete stays true at black until the next fade starts, and
    /// FadeFromBlackComplete stays true once clear.
    /// </summary>
    public class ScreenFade : GameObject
    {
        const float FadeSpeed = 2f;
        /// <summary>
        /// Static, so it is shared by all instances and set by the last one constructed;
        /// ForceDrawFade needs a ScreenFade to have been built first.
        /// </summary>
        static Rectangle WhitePixel;

        public bool FadeActive;
        public bool FadeToBlackComplete;
        public bool FadeFromBlackComplete;

        float Target;

        public ScreenFade(Rectangle WhitePixelRect, bool StartBlack = true)
        {
            WhitePixel = WhitePixelRect;
            InstantFade(StartBlack);
        }

        public void BeginFade(bool ToBlack)
        {
            BeginCustomFade(ToBlack, ToBlack ? 1 : 0);
        }

        /// <summary>
        /// Fades toward TargetAlpha; ToBlack says which completion flag it sets.
        /// </summary>
        public void BeginCustomFade(bool ToBlack, float TargetAlpha)
        {
            Target = TargetAlpha;
            FadeActive = true;
            bActive = true;
            FadeToBlackComplete = false;
            FadeFromBlackComplete = false;
            // Holds only the direction, 1 or 0, not TargetAlpha, so the completion flags follow
            // ToBlack. BeginCustomFade(true, 0.5f) stops at half black with FadeToBlackComplete
            // true.
            fTargetAlpha = ToBlack ? 1 : 0;
        }

        public void InstantFade(bool ToBlack)
        {
            SetAlpha(ToBlack ? 1 : 0);
            FadeActive = false;
            FadeToBlackComplete = ToBlack;
            FadeFromBlackComplete = !ToBlack;
        }

        public void SetAlpha(float Alpha)
        {
            fAlpha = Alpha;
            // Moving Target with fAlpha makes a running fade finish on its next update.
            Target = Alpha;
        }

        public void UpdateScreenFade(float DeltaTime)
        {
            if (!FadeActive)
                return;
            // Clamping to Target lets the equality test below hold exactly; at FadeSpeed 2 a full
            // 0 to 1 fade takes 0.5 seconds.
            fAlpha = fAlpha < Target ? System.Math.Min(Target, fAlpha + DeltaTime * FadeSpeed) : System.Math.Max(Target, fAlpha - DeltaTime * FadeSpeed);
            if (fAlpha == Target)
            {
                FadeActive = bActive = false;
                FadeToBlackComplete = fTargetAlpha == 1;
                FadeFromBlackComplete = fTargetAlpha == 0;
            }
        }

        public void DrawFade(SpriteBatch spritebatch, Texture2D SpriteSheet)
        {
            if (fAlpha > 0)
                ForceDrawFade(spritebatch, SpriteSheet, fAlpha);
        }

        public static void ForceDrawFade(SpriteBatch spritebatch, Texture2D SpriteSheet, float Alpha)
        {
            // Covers the actual screen resolution, not the reference screen.
            spritebatch.Draw(SpriteSheet, new Rectangle(0, 0, (int)Game1.ScreenResolution.X, (int)Game1.ScreenResolution.Y), WhitePixel, Color.Black * Alpha);
        }
    }
}
