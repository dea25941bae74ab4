/*
 * Draws the wide glowing-branches sprite at world X 0 in its own depth band. It swaps between two
 * frames in step with the shared fire-glow animator, which FrontTreesManager advances before this
 * update runs.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using SEngine;
using FendeMex.TownMenu;

namespace FendeMex.TownMenu.World.MainLayer
{
    class GlowingBranches : GameObject
    {

        Rectangle BaseRect = new Rectangle(0, 391, 301, 80);

        internal static int GlowingBranchesFrame = 0;
        float Timer = 0;

        public GlowingBranches()
        {
            DrawRect = BaseRect;
            scale = SceneData.PixelScale;
            SetDrawOriginToCentre();
            vLocation.X = 0;
            // Uses the floor-relative origin with -40, the largest offset among these props.
            DrawOrigin.Y = DrawRect.Height - SceneData.FloorHeight - 40;
            SetZDepth(SceneData.ZDepthOfGlowingBranches);
            GlowingBranchesFrame = 0;
            DrawRect = BaseRect;
        }

        public void UpdateGlowingBranches(float DeltaTime)
        {
            // Frames change only on ticks when the shared animator raises GlowFrameSwitch. Glow
            // frame 0 restores X 0; any other frame shows X 302.
            if (FrontTreeLayer.FireglowAnimation.GlowFrameSwitch == true)
            {
                if (FrontTreeLayer.FireglowAnimation.FireglowFrame == 0)
                {
                    DrawRect = BaseRect;
                }
                else
                {
                    DrawRect.X = 302;
                }

            }

        }

        public void DrawGlowingBranches(SpriteBatch pointspritebatch)
        {
            base.WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet,false, false, false, false, 1f, 0f, 0f);
        }
    }
}
