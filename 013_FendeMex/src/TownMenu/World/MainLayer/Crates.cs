/*
 * Places a still crates sprite at world X 4000 in the front-tree depth band and draws it with the
 * inherited distance draw; UpdateCrates does nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using SEngine;
using FendeMex.TownMenu;

namespace FendeMex.TownMenu.World.MainLayer
{
    class Crates : GameObject
    {
        public Crates()
        {
            DrawRect = new Rectangle(152, 15, 33, 26);
            scale = SceneData.PixelScale;
            SetDrawOriginToCentre();
            vLocation.X = 4000;
            // Same floor-relative origin, with +8, as the hut, torch and hall props.
            DrawOrigin.Y = DrawRect.Height - SceneData.FloorHeight + 8;
            SetZDepth(SceneData.ZDepthOfFrontTrees);
        }

        public void UpdateCrates(float DeltaTime)
        {
        }

        public void DrawCrates(SpriteBatch pointspritebatch)
        {
            base.WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet,false, false, false, false, 1f, 0f, 0f);
        }
    }
}
