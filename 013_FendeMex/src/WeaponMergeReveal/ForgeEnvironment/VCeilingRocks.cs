/*
 * Builds the forge ceiling from three stacked rock layers and two glow overlays, all at PixelScale
 * with a bottom-centre anchor. The update pass only touches the two glows: each runs its own alpha
 * cycle and then refreshes its colours, while the rock layers never change. The draw pass paints
 * the back, middle and front rocks first and the glows last, so the glows sit over the rock.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using FendeMex.TownMenu;

using FendeMex.WeaponMergeReveal.ForgeData;

namespace FendeMex.WeaponMergeReveal.ForgeEnvironment
{
    class VCeilingRocks
    {
        SEngine.GameObject CeilingRocksBack;
        SEngine.GameObject CeilingRocksMiddle;
        SEngine.GameObject CeilingRocksFront;

        SEngine.GameObject CeilingGlow;
        SEngine.GameObject CeilingGlow2;

        public VCeilingRocks()
        {
            this.CeilingRocksBack = new SEngine.GameObject();
            this.CeilingRocksBack.DrawRect = ForgeData.ForgeData.GetCeilingRocksBackRectangle();
            this.CeilingRocksBack.scale = SceneData.PixelScale;
            this.CeilingRocksBack.SetDrawOriginToCentre();
            // Replacing the centred vertical origin with the full source height anchors the layer
            // at its lower edge, so vLocation.Y marks where the rock ends rather than its middle;
            // each piece below repeats this.
            this.CeilingRocksBack.DrawOrigin.Y = this.CeilingRocksBack.DrawRect.Height;

            this.CeilingRocksMiddle = new SEngine.GameObject();
            this.CeilingRocksMiddle.DrawRect = ForgeData.ForgeData.GetCeilingRocksMiddleRectangle();
            this.CeilingRocksMiddle.scale = SceneData.PixelScale;
            this.CeilingRocksMiddle.SetDrawOriginToCentre();
            this.CeilingRocksMiddle.DrawOrigin.Y = this.CeilingRocksMiddle.DrawRect.Height;

            this.CeilingRocksFront = new SEngine.GameObject();
            this.CeilingRocksFront.DrawRect = ForgeData.ForgeData.GetCeilingRocksFrontRectangle();
            this.CeilingRocksFront.scale = SceneData.PixelScale;
            this.CeilingRocksFront.SetDrawOriginToCentre();
            this.CeilingRocksFront.DrawOrigin.Y = this.CeilingRocksFront.DrawRect.Height;

            this.CeilingGlow = new SEngine.GameObject();
            this.CeilingGlow.DrawRect = ForgeData.ForgeData.GetCeilingGlowRectange();
            this.CeilingGlow.scale = SceneData.PixelScale;
            this.CeilingGlow.SetDrawOriginToCentre();
            this.CeilingGlow.DrawOrigin.Y = this.CeilingGlow.DrawRect.Height;

            this.CeilingGlow2 = new SEngine.GameObject();
            this.CeilingGlow2.DrawRect = ForgeData.ForgeData.GetCeilingGlow2Rectange();
            this.CeilingGlow2.scale = SceneData.PixelScale;
            this.CeilingGlow2.SetDrawOriginToCentre();
            this.CeilingGlow2.DrawOrigin.Y = this.CeilingGlow2.DrawRect.Height;

            // Back and front share Y -180 while the middle sits 30 units higher at -210; both
            // glows share (-19, -171) so they overlap exactly and their alphas blend.
            this.CeilingRocksBack.vLocation     = new Vector2(0f, -180f);
            this.CeilingRocksMiddle.vLocation   = new Vector2(0f, -210f);
            this.CeilingRocksFront.vLocation    = new Vector2(0f, -180f);
            this.CeilingGlow.vLocation          = new Vector2(-19f, -171f);
            this.CeilingGlow2.vLocation         = new Vector2(-19f, -171f);
        }

        public void UpdateVCeilingRocks(float DeltaTime)
        {
            // Each glow calls AlphaCycle before UpdateColours every frame, and the two glows get
            // different parameters so their pulses do not move in step.
            this.CeilingGlow.AlphaCycle(0.8f, 0.7f, 0.2f);
            this.CeilingGlow.UpdateColours(DeltaTime);

            this.CeilingGlow2.AlphaCycle(0.3f, 0.3f, 0f);
            this.CeilingGlow2.UpdateColours(DeltaTime);
        }

        public void DrawVCeilingRocks(SpriteBatch pointspritebatch)
        {
            // Each later call paints over the earlier ones, so reordering these lines changes
            // which layer shows in front.
            this.CeilingRocksBack.WorldOffsetDraw(pointspritebatch, AssetContainer.UISheetTwo, this.CeilingRocksBack.vLocation, this.CeilingRocksBack.scale, 0f);
            this.CeilingRocksMiddle.WorldOffsetDraw(pointspritebatch, AssetContainer.UISheetTwo, this.CeilingRocksMiddle.vLocation, this.CeilingRocksMiddle.scale, 0f);
            this.CeilingRocksFront.WorldOffsetDraw(pointspritebatch, AssetContainer.UISheetTwo, this.CeilingRocksFront.vLocation, this.CeilingRocksFront.scale, 0f);

            this.CeilingGlow.WorldOffsetDraw(pointspritebatch, AssetContainer.UISheetTwo, this.CeilingGlow.vLocation, this.CeilingGlow.scale, 0f);
            this.CeilingGlow2.WorldOffsetDraw(pointspritebatch, AssetContainer.UISheetTwo, this.CeilingGlow2.vLocation, this.CeilingGlow.scale, 0f);
        }
    }
}
