/*
 * Flickers a glow strip at world X 51 by toggling between two frames at random intervals, and
 * draws the current frame with the inherited world-offset draw. Each update counts the timer down
 * before any frame change.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using SEngine;
using FendeMex.TownMenu;

namespace FendeMex.TownMenu.World.MainLayer
{
    class CampFireGlowOnGrass : GameObject
    {
        Rectangle BaseRect = new Rectangle(171, 0, 122, 4);

        /// <summary>
        /// Static, so all instances share it, and constructing any instance resets it to 0.
        /// </summary>
        internal static int CampFireFrame = 0;
        float Timer = 0;

        public CampFireGlowOnGrass()
        {
            DrawRect = BaseRect;
            scale = SceneData.PixelScale;
            SetDrawOriginToCentre();
            vLocation.X = 51;
            DrawOrigin.Y = DrawRect.Height - 1;
            CampFireFrame = 0;
            DrawRect = BaseRect;

        }
        public void UpdateCampFireGlowOnGrass(float DeltaTime)
        {
            Timer -= DeltaTime;

            if (Timer < 0)
            {
                // Next(20, 50) scaled by 0.01 gives a delay of about 0.2 to 0.5 between toggles.
                Timer = Game1.Rnd.Next(20, 50);
                Timer *= 0.01f;

                // Incremented before the wrap check, so the counter alternates 1, 0, 1 and the
                // first toggle shows the X 294 frame.
                CampFireFrame++;

                if (CampFireFrame > 1)
                {
                    CampFireFrame = 0;
                }

                if (CampFireFrame == 0)
                {
                    DrawRect = BaseRect;
                }
                else
                    
                {
                    DrawRect.X = 294;
                }
            }
        }

        public void DrawCampFireGlowOnGrass(SpriteBatch pointspritebatch)
        {
            WorldOffsetDraw(pointspritebatch, AssetContainer.SpriteSheet, vLocation, scale);
        }


    }
}
