/*
 * Animated strip of sea that flips between two sprite-sheet frames, drawn at its own location and
 * scale. After each flip a new wait of 0.20..0.39 is drawn at random.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.TownMenu.VillageData;

namespace FendeMex.TownMenu.World.MainLayer
{
    class Sea : GameObject
    {
        float Timer;
        Rectangle BaseRect;
        /// <summary>
        /// Static, so all Sea objects share one frame counter and each constructor resets it to 0.
        /// With several seas updating, each advances the shared counter in turn.
        /// </summary>
        internal static int SeaFrame = 0;
        public Sea()
        {
            BaseRect = new Rectangle(512, 245, 256, 12);
            DrawRect = BaseRect;
            scale = SceneData.PixelScale;
            SetDrawOriginToCentre();
            DrawOrigin.Y = DrawRect.Height - SceneData.FloorHeight;
            vLocation.X = 4600;
            SeaFrame = 0;
            DrawRect = BaseRect;
        }
        public void UpdateSea(float DeltaTime)
        {
            Timer -= DeltaTime;
            if (Timer < 0)
            {
                Timer = Game1.Rnd.Next(20, 40);
                Timer *= 0.01f;
                // Trace: at 0 the base rect is shown and the counter becomes 1. At 1, X moves to
                // 768 and it becomes 2. At 2 it wraps to 0 first.
                if (SeaFrame > 1)
                {
                    SeaFrame = 0;
                }
                if (SeaFrame == 0)
                {
                    DrawRect = BaseRect;
                }
                else
                {
                    DrawRect.X = 768;
                }
                SeaFrame++;
            }
        }
        public void DrawSea(SpriteBatch pointspritebatch)
        {
            WorldOffsetDraw(pointspritebatch, AssetContainer.SpriteSheet, vLocation, scale);
        }
    }
}
