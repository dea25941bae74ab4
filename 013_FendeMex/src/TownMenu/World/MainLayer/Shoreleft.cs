/*
 * Left-hand shore at world X -5550, drawn from the rect at y 730. It cycles three frames on a
 * random 0.30..0.49 wait.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.TownMenu;
using FendeMex.TownMenu.VillageData;

namespace FendeMex.TownMenu.World.MainLayer
{
    class Shoreleft : GameObject
    {
        float Timer;
        Rectangle BaseRect;
        /// <summary>
        /// Static, so it is shared by every Shoreleft and reset by each constructor.
        /// </summary>
        internal static int ShoreleftFrame = 0;
        public Shoreleft()
        {
            BaseRect = new Rectangle(0, 730, 188, 32);
            DrawRect = BaseRect;
            scale = SceneData.PixelScale;
            SetDrawOriginToCentre();
            DrawOrigin.Y = DrawRect.Height - SceneData.FloorHeight;
            vLocation.X = -5550;
            ShoreleftFrame = 0;
            DrawRect = BaseRect;
        }
        public void UpdateShoreleft(float DeltaTime)
        {
            Timer -= DeltaTime;
            if (Timer < 0)
            {
                Timer = Game1.Rnd.Next(30, 50);
                Timer *= 0.01f;
                if (ShoreleftFrame > 2)
                {
                    ShoreleftFrame = 0;
                }
                // Frame 0 restores the whole base rect at X 0, then frames 1 and 2 move X to 190
                // and then 380.
                if (ShoreleftFrame == 0)
                    DrawRect = BaseRect;
                else if (ShoreleftFrame == 1)
                    DrawRect.X = 190;
                else
                    DrawRect.X = 380;
                ShoreleftFrame++;
            }
        }
        public void DrawShoreleft(SpriteBatch pointspritebatch)
        {
            WorldOffsetDraw(pointspritebatch, AssetContainer.SpriteSheet, vLocation, scale);
        }
    }
}
