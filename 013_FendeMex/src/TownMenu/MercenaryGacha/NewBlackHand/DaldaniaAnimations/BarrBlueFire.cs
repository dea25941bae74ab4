/*
 * A one-shot blue fire animation from the boat sprite sheet, drawn at scale 3. It is active after
 * construction, plays through once, then deactivates and stops drawing.
 */
using SEngine;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace FendeMex.TownMenu.MercenaryGacha.NewBlackHand.DaldaniaAnimations
{
    class BarrBlueFire : AnimatedGameObject
    {
        public BarrBlueFire()
        {
            SetUpAnimation(new Rectangle(0, 192, 33, 45), 4, false, .08f, .08f, Game1.Rnd);
            PlayOnlyOnce = true;
            bActive = false;

            scale = 3;
            DrawOrigin = new Vector2(20, 16 * 11);

            bActive = true;
        }

        /// <summary>
        /// Returns true only on the frame the animation ends; later calls return false because the
        /// object is then inactive.
        /// </summary>
        public bool UpdateBarrBlueFire(float DeltaTime)
        {
            bool Finsihed = false;
            if (bActive)
            {
                Finsihed = UpdateAnimation(DeltaTime);
                if (Finsihed)
                {
                    bActive = false;
                }
            }
            return Finsihed;
        }

        public void DrawDaldaniaBlueFire(SpriteBatch pointspritebatch)
        {
            if (bActive)
            {
                this.WorldOffsetDraw( pointspritebatch,
                    AssetContainer.BoatSpriteSheet, vLocation, scale, 0);
            }
        }
    }
}
