/*
 * Draws the left front-tree sprite at world X -450 in the front-tree depth band. It swaps between
 * two frames in step with the shared fire-glow animator, which FrontTreesManager advances before
 * this update runs.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using SEngine;
using FendeMex.TownMenu;

namespace FendeMex.TownMenu.World.MainLayer
{
    class FrontTreesLeft : GameObject
    {
        Rectangle BaseRect = new Rectangle(0, 267, 201, 123);
        internal static int FrontTreesFrame = 0;
        float Timer = 0;

        public FrontTreesLeft()
        {
            DrawRect = BaseRect;
            scale = SceneData.PixelScale;
            SetDrawOriginToCentre();
            vLocation.X = -450;
            // Same floor-relative origin, with +6, as FrontTreesRight.
            DrawOrigin.Y = DrawRect.Height - SceneData.FloorHeight + 6;
            SetZDepth(SceneData.ZDepthOfFrontTrees);

            FrontTreesFrame = 0;
            DrawRect = BaseRect;
        }

        public void UpdateFrontTreesLeft(float DeltaTime)
        {
            // Frames change only on ticks when the shared animator raises GlowFrameSwitch. Glow
            // frame 0 restores X 0; any other frame shows X 202.
            if (FrontTreeLayer.FireglowAnimation.GlowFrameSwitch == true)
            {
                if (FrontTreeLayer.FireglowAnimation.FireglowFrame == 0)
                {
                    DrawRect = BaseRect;
                }
                else
                {
                    DrawRect.X = 202;
                }

            }

        }

        public void DrawFrontTreesLeft(SpriteBatch pointspritebatch)
        {
            base.WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet,false, false, false, false, 1f, 0f, 0f);
        }
    }
}
