/*
 * Draws a cream rectangle from the sprite sheet's white pixel, anchored at its bottom (origin y 1)
 * and sized 65 by 142 times the parent scale, with the height also stretched by the upward
 * screen-ratio multiplier.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace FendeMex.TownMenu.Recruitment.WeaponsAssignment.ActiveWeapons
{

    class CremeHoleFiller : GameObject
    {
        public Vector2 vScale;
        public CremeHoleFiller(float ParentScale)
        {
            vLocation = new Vector2(0, -1) * ParentScale;
            DrawRect = Game1.WHitePixelRect;
            DrawOrigin.Y = 1;
            vScale = new Vector2(65, 142) * ParentScale;

            vScale.Y *= Sengine.ScreenRatioUpwardsMultiplier.Y;

            SetAllColours(0.8f, 0.73f, 0.6f);
            vLocation.Y *= Sengine.ScreenRationReductionMultiplier.Y;
        }

        public void DrawCremeHoleFiller(SpriteBatch pointspritebatch, Vector2 Offset)
        {

            Draw(pointspritebatch, AssetContainer.SpriteSheet, Offset, vScale);

        }
    }




}
