/*
 * Fixed moon sprite at world X 3000 with its depth from SceneData. Its origin Y adds 65 to the
 * rect height minus the floor height, which shifts it relative to the floor line. The update is
 * empty.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.TownMenu;
using FendeMex.TownMenu.VillageData;

namespace FendeMex.TownMenu.World.MainLayer
{
    class Moon : GameObject
    {
        public Moon()
        {
            DrawRect = new Rectangle(0, 0, 42, 42);
            scale = SceneData.PixelScale;
            SetDrawOriginToCentre();
            vLocation.X = 3000;
            DrawOrigin.Y = DrawRect.Height - SceneData.FloorHeight + 65.0f;
             SetZDepth(SceneData.ZDepthMoon);
        }
        public void UpdateMoon(float DeltaTime)
        {

        }
        public void DrawMoon(SpriteBatch pointspritebatch)
        {
            WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet);
        }
    }
}
