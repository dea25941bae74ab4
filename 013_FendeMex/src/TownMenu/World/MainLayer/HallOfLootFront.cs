/*
 * Places a still hall front sprite at world X -1100 in the front-tree depth band and draws it with
 * the inherited distance draw; its update does nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using SEngine;
using FendeMex.TownMenu;

namespace FendeMex.TownMenu.World.MainLayer
{
    class HallOfLootFront : GameObject
    {
        public HallOfLootFront()
        {
            DrawRect = new Rectangle(807, 434, 89, 93);
            scale = SceneData.PixelScale;
            SetDrawOriginToCentre();
            vLocation.X = -1100;
            // Same floor-relative origin, with +8, as the hut, torch and crates.
            DrawOrigin.Y = DrawRect.Height - SceneData.FloorHeight + 8;
            SetZDepth(SceneData.ZDepthOfFrontTrees);

        }

        public void UpdateHallOfLootFront(float DeltaTime)
        {
        }

        public void DrawHallOfLootFront(SpriteBatch pointspritebatch)
        {
            base.WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet,false, false, false, false, 1f, 0f, 0f);
        }
    }
}
