/*
 * A static barrel prop placed at a fixed world X on the barrel depth, drawn from the shared sprite
 * sheet. Its update hook is empty.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Game.World.Data;
using FendeMex.TownMenu.World.Sky;
using SEngine;

namespace FendeMex.TownMenu.World.TreeLayer
{
    internal class Barrel : GameObject
    {
        public Barrel()
        {
            DrawRect = new Rectangle(186, 5, 33, 34);
            scale = SceneData.PixelScale;
            // The centred origin is set first, then its Y is replaced so the barrel stands on the
            // floor line; only the X half of the centring remains.
            SetDrawOriginToCentre();
            vLocation.X = 3900f;
            // Raises the anchor by the floor height plus 3 pixels from the bottom of the 34-pixel
            // rectangle, so the sprite sits on the ground rather than on vLocation.Y.
            DrawOrigin.Y = DrawRect.Height - SceneData.FloorHeight - 3f;
            SetZDepth(SceneData.ZDepthOfBarrel);
        }

        public void UpdateBarrel(float DeltaTime)
        {
        }

        public void DrawBarrel(SpriteBatch pointspritebatch)
        {
            WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet, false, false, false, false, 1f, 0f, 0f);
        }
    }
}
