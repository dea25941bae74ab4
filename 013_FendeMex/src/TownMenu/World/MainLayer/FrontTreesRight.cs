/*
 * Draws the right front-tree sprite at world X 450 in the front-tree depth band. It swaps between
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
    class FrontTreesRight : GameObject
    {
        Rectangle BaseRect = new Rectangle(404, 267, 130, 106);
        internal static int FrontTreesFrame = 0;
        float Timer = 0;

        public FrontTreesRight()
        {
            DrawRect = BaseRect;
            scale = SceneData.PixelScale;
            SetDrawOriginToCentre();
            vLocation.X = 450;
            // Same floor-relative origin, with +6, as FrontTreesLeft.
            DrawOrigin.Y = DrawRect.Height - SceneData.FloorHeight + 6;
            SetZDepth(SceneData.ZDepthOfFrontTrees);

            FrontTreesFrame = 0;
            DrawRect = BaseRect;
        }

        public void UpdateFrontTreesRight(float DeltaTime)
        {
            // Frames change only on ticks when the shared animator raises GlowFrameSwitch. Glow
            // frame 0 restores X 404; any other frame shows X 535.
            if (FrontTreeLayer.FireglowAnimation.GlowFrameSwitch == true)
            {
                if (FrontTreeLayer.FireglowAnimation.FireglowFrame == 0)
                {
                    DrawRect = BaseRect;
                }
                else
                {
                    DrawRect.X = 535;
                }

            }

        }

        public void DrawFrontTreesRight(SpriteBatch pointspritebatch)
        {
            base.WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet,false, false, false, false, 1f, 0f, 0f);
        }
    }
}
