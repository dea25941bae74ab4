/*
 * Static scarecrow sprite at world X -1450. Its origin Y is the rect height minus the floor height
 * minus 3, and it reuses the barrel's Z depth, so it shares that sorting layer. The update does
 * nothing and the draw uses the main sprite sheet.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.TownMenu;
using FendeMex.TownMenu.VillageData;

namespace FendeMex.TownMenu.World.MainLayer
{
    class ScareCrow : GameObject
    {
        public ScareCrow()
        {
            DrawRect = new Rectangle(220, 21, 39, 20);
            scale = SceneData.PixelScale;
            SetDrawOriginToCentre();
            vLocation.X = -1450;
            DrawOrigin.Y = DrawRect.Height - SceneData.FloorHeight - 3;
            SetZDepth(SceneData.ZDepthOfBarrel);
        }
        public void UpdateScareCrow(float DeltaTime)
        {

        }
        public void DrawScareCrow(SpriteBatch pointspritebatch)
        {
            WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet);
        }
    }
}
