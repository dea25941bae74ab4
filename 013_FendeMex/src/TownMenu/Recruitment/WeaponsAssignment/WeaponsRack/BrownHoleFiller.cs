/*
 * Fills the rack's hole with a dark brown rectangle by stretching the white pixel to vScale.
 * Location and size scale with the parent: at ParentScale 2 it sits at (30, 42) and is 370 ×
 * ratio-reduction wide by 198 tall, before the vertical ratio multiplier.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace FendeMex.TownMenu.Recruitment.WeaponsAssignment.WeaponsRack
{
    class BrownHoleFiller : SEngine.GameObject
    {
        Vector2 vScale;

        public BrownHoleFiller(float ParentScale)
        {
            vLocation = new Vector2(15, 21) * ParentScale;
            DrawRect = Game1.WHitePixelRect;
            vScale = new Vector2(185 * Sengine.ScreenRationReductionMultiplier.Y, 99) * ParentScale;


            SetAllColours(0.15f, 0.1f, 0.074f);


            DrawOrigin.Y = 1;

            vLocation.Y *= Sengine.ScreenRatioUpwardsMultiplier.Y;
            vScale *= Sengine.ScreenRatioUpwardsMultiplier.Y;

            // The Y origin that stays in effect is 0, so the rectangle's top edge is placed at
            // vLocation.
            DrawOrigin.Y = 0;
        }

        public void DrawBrownHoleFiller(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            Draw(pointspritebatch, AssetContainer.SpriteSheet, Offset, vScale);
        }
    }
}
