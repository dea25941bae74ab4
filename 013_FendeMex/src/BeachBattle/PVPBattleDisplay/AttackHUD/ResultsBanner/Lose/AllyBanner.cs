/*
 * Banner announcing the new ally after a loss; it flies in horizontally, colour cycles, and shakes
 * the camera when it lands.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.GenericUI;
using FendeMex.TownMenu;

namespace FendeMex.BeachBattle.PVPBattleDisplay.AttackHUD.ResultsBanner.Lose
{
    class AllyBanner : GameObject
    {
        CrashLerper crashlerper;
        bool LerpingOn;
        public AllyBanner()
        {
            DrawRect = ResultsBannerData.GetAllyRect();
            SetDrawOriginToCentre();
            vLocation = new Vector2(1024f / 2f, 250f);
            crashlerper = new CrashLerper();
            // CurrentValue is multiplied by 1024 to give the horizontal draw offset. A value of 1
            // puts the banner one screen width to the right, and 0 puts it at its resting place.
            crashlerper.SetCrashLerper(true, 50f, 1f, 0f, 0f);
            scale = SceneData.PixelScale;
            LerpingOn = true;
        }
        public void UpdateAllyBanner(float DeltaTime, bool BeginExit)
        {
            crashlerper.UpdateCrashLerper(DeltaTime);
            ColourCycle(0.1f, 1f, 1f, 1f, 0.5f, 1f, 0.5f);
            UpdateColours(DeltaTime);
            if (BeginExit == true)
            {
                // BeginExit is true only on the frame the text box starts exiting, so this lerp is
                // restarted once.
                crashlerper.SetCrashLerper(false, 50f, 0f, -1f, 0f);
            }
            // LerpingOn limits the camera shake to the first time the lerp reaches its target.
            if (LerpingOn == true && crashlerper.CurrentValue == crashlerper.TargetValue)
            {
                LerpingOn = false;
                CameraShake.BeginCameraShake(Game1.Rnd, 1f, 1f, true, true, 1f);
            }
        }
        public void DrawAllyBanner(SpriteBatch pointspritebatch, Vector2 ExtraOffset)
        {
            this.Draw(pointspritebatch, AssetContainer.UISheet, new Vector2(crashlerper.CurrentValue * 1024f, 0f) + ExtraOffset);
        }
    }
}
