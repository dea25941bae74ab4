/*
 * A full-screen black overlay whose alpha is animated between 0 and MAX_ALPHA to dim what is
 * behind it. FadeIn or FadeOut starts the animation, and UpdateFadingBackground must run each
 * frame to advance it.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using SEngine;

namespace FendeMex.PremiumCurrency
{
    class FadingBackground : GameObject
    {
        // constant fade from 0 to 0.85 for alpha
        const float MAX_ALPHA = 0.85f;
        Vector2 scaleVec;

        public FadingBackground()
        {
            this.DrawRect = Game1.WHitePixelRect;
            this.fAlpha = 0.0f;
            SetAllColours(0, 0, 0);
            // One white pixel, tinted black and scaled to the reference resolution, covers the
            // screen.
            scaleVec = new Vector2(Sengine.ReferenceScreenRes.X, Sengine.ReferenceScreenRes.Y);
        }

        public bool HasFadedOut()
        {
            // This is an exact comparison with 0, so it is also true before any fade, since alpha
            // starts at 0.
            return (fAlpha == 0f);
        }

        public void FadeIn()
        {
           
            SetAlpha(false, 0.15f, 0.0f, MAX_ALPHA);
        }

        public void FadeOut()
        {
            SetAlpha(false, 0.15f, MAX_ALPHA, 0.0f);
        }

        public void UpdateFadingBackground(float DeltaTime)
        {
            UpdateColours(DeltaTime);
        }

        public void DrawFadingBackground(SpriteBatch pointspritebatch)
        {
            Draw(pointspritebatch, AssetContainer.SpriteSheet, Vector2.Zero, scaleVec);
        }
    }
}
