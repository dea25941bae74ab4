/*
 * Animates a sprite at world X -1550 by stepping through four frames at short random intervals,
 * then draws the current frame with the inherited world-offset draw. Frames advance only when
 * UpdateBlackSmith runs each tick; DrawBlackSmith just draws.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using SEngine;
using FendeMex.TownMenu;

namespace FendeMex.TownMenu.World.MainLayer
{
    class BlackSmith : GameObject
    {
        Rectangle BaseRect = new Rectangle(220, 5, 26, 15);

        /// <summary>
        /// Static, so every instance shares and advances one counter, and constructing any instance
        /// resets it to 0.
        /// </summary>
        internal static int BlackSmithFrame = 0;
        float Timer = 0;

        public BlackSmith()
        {
            DrawRect = BaseRect;
            scale = SceneData.PixelScale;
            SetDrawOriginToCentre();
            DrawOrigin.Y = DrawRect.Height;
            vLocation.X = -1550;
            BlackSmithFrame = 0;
            DrawRect = BaseRect;

        }
        public void UpdateBlackSmith(float DeltaTime)
        {
            Timer -= DeltaTime;

            if (Timer < 0)
            {
                // Next(5, 20) scaled by 0.01 gives a random delay of about 0.05 to 0.2 before the
                // next frame.
                Timer = Game1.Rnd.Next(5, 20);
                Timer *= 0.01f;

                // The counter wraps after 3, so the frame X goes 220, 247, 274, 301 and repeats;
                // each step is 27 along for a 26-wide frame.
                if (BlackSmithFrame > 3)
                {
                    BlackSmithFrame = 0;
                }

                if (BlackSmithFrame == 0)
                {
                    DrawRect = BaseRect;
                }
                else if (BlackSmithFrame == 1)
                {
                    DrawRect.X = 247;
                }
                else if (BlackSmithFrame == 2)
                {
                    DrawRect.X = 274;
                }
                else
                {
                    DrawRect.X = 301;
                }
                BlackSmithFrame++;
            }
        }

        public void DrawBlackSmith(SpriteBatch pointspritebatch)
        {
            WorldOffsetDraw(pointspritebatch, AssetContainer.SpriteSheet, vLocation, scale);
        }


    }
}
