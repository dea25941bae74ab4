/*
 * A static group of barrels by the tavern, placed at a fixed world X on the barrel depth and drawn
 * from the shared sprite sheet; its update hook is empty.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.TownMenu.World.Sky;
using SEngine;

namespace FendeMex.TownMenu.World.TreeLayer
{
    internal class TavernBarrels : GameObject
    {
        public TavernBarrels()
        {
            DrawRect = new Rectangle(939, 346, 33, 34);
            scale = SceneData.PixelScale;
            // The centred origin keeps only its X, because the Y is replaced next.
            SetDrawOriginToCentre();
            vLocation.X = -980f;
            // Same grounding rule as Barrel: the floor height plus 3 pixels above the bottom of
            // the 34-pixel rectangle.
            DrawOrigin.Y = DrawRect.Height - SceneData.FloorHeight - 3f;
            SetZDepth(SceneData.ZDepthOfBarrel);
        }

        public void UpdateTavernBarrels(float DeltaTime)
        {
        }

        public void DrawTavernBarrels(SpriteBatch pointspritebatch)
        {
            WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet, false, false, false, false, 1f, 0f, 0f);
        }
    }
}
