/*
 * Animated bunny mount sprite whose frames sit side by side in the sheet with a 1-pixel gap. While
 * walking it advances one frame each time 0.1 seconds build up. Every frame change recalculates
 * the source rectangle and the rider's vertical offset, scaled by the pixel scale and the screen
 * ratio.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.TownMenu;

namespace FendeMex.LandBattles.Mounts
{
    class Mount : GameObject
    {
        int TotaleFrames;
         int ThisFrame;


        float FrameTime;
        float FrameRate;


        Rectangle baserect;
        Texture2D texture;




        public Vector2 OffsetRider;

        public Mount()
        {


            DrawRect = MountData.getThisMount(MountType.Bunny, out TotaleFrames, out texture);

            // The first frame's rectangle is kept so each frame's position can be computed from
            // it.
            baserect = DrawRect;

            scale = SceneData.PixelScale;

            SetDrawOriginToPoint(DrawOriginPosition.CentreLeft);

            FrameRate = 0.1f;
            // Starts at a random whole number below the frame count. A value of 1 or more exceeds
            // FrameRate, so the first walking update resets it and moves one frame.
            FrameTime = Game1.Rnd.Next(0,TotaleFrames);
            SetRect();

        }





        public void UpdateMount(float DeltaTime, bool IsWalking)
        {

            if(IsWalking)
            {
                FrameTime += DeltaTime;



                // If time is still left over after subtracting one frame's time, it is dropped, so
                // at most one frame advances per update. For example, 0.25 becomes 0.15, still
                // over 0.1, so it is reset to 0.
                if(FrameTime > FrameRate)
                {
                    FrameTime -= FrameRate;
                    if(FrameTime > FrameRate)
                    {
                        FrameTime = 0;
                    }

                    ThisFrame++;
                    if(ThisFrame >=TotaleFrames)
                    {
                        ThisFrame = 0;
                    }

                    SetRect();

                }
            }



        }






        private void SetRect()
        {
            DrawRect = baserect;
            // For example, a 20-pixel-wide frame 2 starts 2 × (20 + 1) = 42 pixels right of the
            // first frame.
            DrawRect.X += (baserect.Width + 1) * ThisFrame;
            OffsetRider = MountData.GetVerticalOffset(ThisFrame,MountType.Bunny);

            OffsetRider *= scale;

            // Only the Y part is scaled by the screen's upward ratio.
            OffsetRider.Y *= Sengine.ScreenRatioUpwardsMultiplier.Y;

        }






        public void DrawMount(Vector2 Offset_NoEffectOnWorldOffset, SpriteBatch spritebatch)
        {
            WorldOffsetDraw(
            spritebatch, texture,
            vLocation + Offset_NoEffectOnWorldOffset,
            scale, 0);
        }




    }
}
