/*
 * Animates a torch sprite at world X -1212, shifted by -20 pixel-scaled units in Y, in the
 * front-tree depth band, cycling three frames at random intervals and drawing the current one with
 * the inherited distance draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using SEngine;
using FendeMex.TownMenu;

namespace FendeMex.TownMenu.World.MainLayer
{
    class CastleTorch : GameObject
    {

        Rectangle BaseRect = new Rectangle(959, 309, 16, 32);

        /// <summary>
        /// Per instance, unlike the static frame counters of the other animated props here.
        /// </summary>
        int TorchFrame = 0;
        float Timer = 0;

        public CastleTorch()
        {
            DrawRect = BaseRect;
            scale = SceneData.PixelScale;
            SetDrawOriginToCentre();
            vLocation.X = -1212;
            // Origin Y combines the frame height with the shared SceneData.FloorHeight, plus 8,
            // the same formula the hut, crates and hall props use.
            DrawOrigin.Y = DrawRect.Height - SceneData.FloorHeight + 8;
            vLocation.Y = -20 * SceneData.PixelScale;
            SetZDepth(SceneData.ZDepthOfFrontTrees);
        }

        public void UpdateCastleTorch(float DeltaTime)
        {
            Timer -= DeltaTime;

            if (Timer < 0)
            {
                // Next(10, 30) scaled by 0.01 gives a delay of about 0.1 to 0.3 between frames.
                Timer = Game1.Rnd.Next(10, 30);
                Timer *= 0.01f;

                // The counter wraps after 2, so the frame X cycles 959, 976, 993 and repeats.
                if (TorchFrame > 2)
                {
                    TorchFrame = 0;
                }

                if (TorchFrame == 0)
                {
                    DrawRect = BaseRect;
                }
                else
                {
                    if (TorchFrame == 0)
                    {
                        DrawRect = BaseRect;
                    }
                    else if (TorchFrame == 1)
                    {
                        DrawRect.X = 976;
                    }
                    else
                    {
                        DrawRect.X = 993;
                    }
                }
                TorchFrame++;
            }
        }

        public void DrawCastleTorch(SpriteBatch pointspritebatch)
        {
            base.WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet,false, false, false, false, 1f, 0f, 0f);
        }
    }
}
