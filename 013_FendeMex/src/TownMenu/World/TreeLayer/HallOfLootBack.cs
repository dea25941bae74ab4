/*
 * A static back panel for the Hall of Loot, placed at a fixed world X on the barrel depth and
 * drawn from the shared sprite sheet; its update hook is empty.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.TownMenu.World.Sky;
using SEngine;

namespace FendeMex.TownMenu.World.TreeLayer
{
    internal class HallOfLootBack : GameObject
    {
        public HallOfLootBack()
        {
            DrawRect = new Rectangle(897, 433, 124, 140);
            scale = SceneData.PixelScale;
            // Only the X part of the centred origin remains, because the next lines replace the Y.
            SetDrawOriginToCentre();
            vLocation.X = -1057f;
            // Raises the anchor by the floor height plus 3 pixels from the bottom of the 140-pixel
            // rectangle, so the panel sits on the ground line like the barrels.
            DrawOrigin.Y = DrawRect.Height - SceneData.FloorHeight - 3f;
            SetZDepth(SceneData.ZDepthOfBarrel);
        }

        public void UpdateHallOfLootBack(float DeltaTime)
        {
        }

        public void DrawHallOfLootBack(SpriteBatch pointspritebatch)
        {
            WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet, false, false, false, false, 1f, 0f, 0f);
        }
    }
}
