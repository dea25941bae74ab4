/*
 * A full-screen colour overlay: one white pixel is tinted and drawn stretched to the reference
 * screen resolution, fading its alpha toward 0.9 on activation and back to 0 on deactivation.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace FendeMex.LandBattles.SpecialAttack.AttackRender.AttackFullscreenBlackOut
{
    class BlackOut : GameObject
    {
        public BlackOut()
            : base()
        {
            SetAlpha(0);
            DrawRect = Game1.WHitePixelRect;
            SetAllColours(1, 0, 0);
        }

        public void ActivateNewBlackOut(Vector3 NewColour)
        {
            // From fully transparent the new colour is applied at once; if the overlay is already
            // visible, the colour is blended from the current tint.
            if (fAlpha == 0)
            {
                SetAlpha(false, 0.3f, 0, 0.9f);
                SetAllColours(NewColour);
            }
            else
            {
                SetAlpha(true, 0.3f, 0, 0.9f);
                SetColours(true, 0.3f, NewColour.X, NewColour.Y, NewColour.Z, NewColour.X, NewColour.Y, NewColour.Z);
            }
        }

        public void Deactivate()
        {
            SetAlpha(false, 0.4f, fAlpha, 0);
        }

        /// <summary>
        /// Only ever sets the flag to true, keeping the caller active while alpha is above 0.
        /// </summary>
        public void UpdateBlackOut(float DeltaTime,ref bool _IsActive)
        {
            UpdateColours(DeltaTime);

            if (fAlpha > 0)
            {
                _IsActive = true;
            }
        }

        public void DrawBlackOut(SpriteBatch pointspritebatch)
        {
            Draw(pointspritebatch, AssetContainer.SpriteSheet, Vector2.Zero, Sengine.ReferenceScreenRes);
        }

    }
}
