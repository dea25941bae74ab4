/*
 * Animates the spikes and a platform as a two-frame flicker. A countdown timer with a random
 * length decides when to swap, and each swap either restores the saved base rectangles or shifts
 * both DrawRects to their second frame. Both pieces change together, and the draw pass paints the
 * spikes before the platform.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using FendeMex.TownMenu;

using FendeMex.WeaponMergeReveal.ForgeData;

namespace FendeMex.WeaponMergeReveal.ForgeEnvironment
{
    class vSpikesAndPlatform
    {
        SEngine.GameObject Spikes;
        SEngine.GameObject Platform;

        /// <summary>
        /// Static, so every instance shares and advances one counter; each new instance resets it
        /// to 0.
        /// </summary>
        internal static int Frame;
        /// <summary>
        /// Starts at 0, so the first update swaps straight away.
        /// </summary>
        float Timer;

        Rectangle SpikeBaseRect;
        Rectangle PlatformBaseRect;

        public vSpikesAndPlatform()
        {
            Frame = 0;

            this.Spikes = new SEngine.GameObject();
            this.Spikes.DrawRect = ForgeData.ForgeData.GetSpikesFrontRectangle();
            this.SpikeBaseRect = this.Spikes.DrawRect;
            this.Spikes.scale = SceneData.PixelScale;
            this.Spikes.SetDrawOriginToCentre();
            this.Spikes.DrawOrigin.Y = this.Spikes.DrawRect.Height;

            this.Platform = new SEngine.GameObject();
            this.Platform.DrawRect = ForgeData.ForgeData.GetPlatformRectangle();
            this.PlatformBaseRect = this.Platform.DrawRect;
            this.Platform.scale = SceneData.PixelScale;
            this.Platform.SetDrawOriginToCentre();
            this.Platform.DrawOrigin.Y = this.Platform.DrawRect.Height;

            this.Spikes.vLocation   = new Vector2(0f, 0f);
            this.Platform.vLocation = new Vector2(-5, 0f);
        }

        public void UpdateVSpikesAndPlatform(float DeltaTime)
        {
            this.Timer -= DeltaTime;

            if (this.Timer < 0f)
            {
                // Next(20, 40) returns 20 to 39, so after the 0.01 scale the next swap comes 0.20
                // to 0.39 seconds later.
                this.Timer = Game1.Rnd.Next(20, 40);
                this.Timer *= 0.01f;

                // Trace: Frame 0 shows the base frame and becomes 1; Frame 1 shows the second
                // frame and becomes 2; 2 wraps back to 0, so the frames alternate on every swap.
                if (Frame > 1)
                { 
                    Frame = 0;
                }

                if (Frame == 0)
                {
                    this.Spikes.DrawRect = this.SpikeBaseRect;
                    this.Platform.DrawRect = this.PlatformBaseRect;
                }
                else
                {
                    // Only one coordinate changes; width, height and the other axis stay as
                    // restored by the preceding frame-0 swap.
                    this.Spikes.DrawRect.Y = 615;
                    this.Platform.DrawRect.X = 356;
                }

                Frame++;
            }
        }

        public void DrawVSpikesAndPlatform(SpriteBatch pointspritebatch)
        {
            this.Spikes.WorldOffsetDraw(pointspritebatch, AssetContainer.UISheetTwo, this.Spikes.vLocation, this.Spikes.scale, 0f);
            this.Platform.WorldOffsetDraw(pointspritebatch, AssetContainer.UISheetTwo, this.Platform.vLocation, this.Platform.scale, 0f);
        }
    }
}
