/*
 * Static scenery sprite at world X 2000, drawn from the main sprite sheet through
 * WorldOffsetDistanceDraw with the boat-skeleton depth from SceneData. Its origin Y is the rect
 * height minus the floor height minus 20, so its placement follows the scene floor. The update is
 * empty, so it never moves.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.TownMenu;
using FendeMex.TownMenu.VillageData;

namespace FendeMex.TownMenu.World.MainLayer
{
    class BoatSkeleton : GameObject
    {
        public BoatSkeleton()
        {
            DrawRect = new Rectangle(762, 261, 196, 84);
            scale = SceneData.PixelScale;
            SetDrawOriginToCentre();
            vLocation.X = 2000;
            DrawOrigin.Y = DrawRect.Height - SceneData.FloorHeight - 20;
            SetZDepth(SceneData.ZDepthOfBoatSkeleton);
        }
        public void UpdateBoatSkeleton(float DeltaTime)
        {

        }
        public void DrawBoatSkeleton(SpriteBatch pointspritebatch)
        {
            WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet);
        }
    }
}
