/*
 * Animates a sprite at world X 2250 by stepping through four frames at short random intervals,
 * then draws the current frame with the inherited world-offset draw. Frames advance only when
 * UpdateLumberjack runs each tick; DrawLumberjack just draws.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using SEngine;
using FendeMex.TownMenu;

namespace FendeMex.TownMenu.World.MainLayer
{
    class Lumberjack : GameObject
    {
        Rectangle BaseRect = new Rectangle(260, 21, 27, 14);

        /// <summary>
        /// Static, so every instance shares and advances one counter, and constructing any instance
        /// resets it to 0.
        /// </summary>
        internal static int LumberjackFrame = 0;
        float Timer = 0;

        public Lumberjack()
        {
            DrawRect = BaseRect;
            scale = SceneData.PixelScale;
            SetDrawOriginToCentre();
            DrawOrigin.Y = DrawRect.Height;
            vLocation.X = 2250;
            LumberjackFrame = 0;
            DrawRect = BaseRect;

        }
        public void UpdateLumberjack(float DeltaTime)
        {
            Timer -= DeltaTime;

            if (Timer < 0)
            {
                // Next(5, 20) scaled by 0.01 gives a random delay of about 0.05 to 0.2 before the
                // next frame.
                Timer = Game1.Rnd.Next(5, 20);
                Timer *= 0.01f;

                // The counter wraps after 3, so the frame X goes 260, 288, 316, 344 and repeats;
                // each step is 28 along for a 27-wide frame.
                if (LumberjackFrame > 3)
                {
                    LumberjackFrame = 0;
                }

                if (LumberjackFrame == 0)
                {
                    DrawRect = BaseRect;
                }
                else if (LumberjackFrame == 1)
                {
                    DrawRect.X = 288;
                }
                else if (LumberjackFrame == 2)
                {
                    DrawRect.X = 316;
                }
                else
                {
                    DrawRect.X = 344;
                }
                LumberjackFrame++;
            }
        }

        public void DrawLumberjack(SpriteBatch pointspritebatch)
        {
            WorldOffsetDraw(pointspritebatch, AssetContainer.SpriteSheet, vLocation, scale);
        }


    }
}
