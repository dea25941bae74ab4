/*
 * Draws an animated water-ring effect under a chest that stays hidden until its update is first
 * called. It is shown at the chest's position, shifted 4 units on Y, and drawn at scale 3.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace FendeMex.TownMenu.MercenaryGacha.NewBlackHand.VomitBalls
{
    class ChestWaterRings : AnimatedGameObject
    {
        public ChestWaterRings()
        {
            bActive = false;
            scale = 3;
            SetUpAnimation(new Rectangle(513, 258, 52, 3), 2, true, 0.2f, 0.5f, Game1.Rnd, false, 0);
            SetDrawOriginToCentre();
        }

        public void UpdateChestWaterRings(float DeltaTime)
        {
            // Becomes visible on the first update, so the rings appear only once the owner starts
            // updating them.
            bActive = true;
            UpdateAnimation(DeltaTime);
        }

        public void DrawChestWaterRings(SpriteBatch pointspritebatch, Vector2 ChestPositionInWorldSpace)
        {
            if (bActive)
            {
                vLocation = ChestPositionInWorldSpace + new Vector2(0, 4);
                WorldOffsetDraw(pointspritebatch, AssetContainer.SpriteSheet);
            }
        }
    }
}
