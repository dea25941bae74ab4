/*
 * Outcome banner that drops in and shakes the camera when it lands. Half a second later it signals
 * that the result or reward screen may start. UpdateResultsBanner returns true on exactly one
 * frame, and LerpOff later sends the banner away again.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex;
using SEngine.Objects;
using FendeMex.TownMenu;
using FendeMex.BeachBattle.PVPBattleDisplay.AttackHUD.ResultsBanner.Lose;
using FendeMex.BeachBattle.PVPBattleDisplay.AttackHUD.ResultsBanner.VictoryGacha;
namespace FendeMex.BeachBattle.PVPBattleDisplay.AttackHUD.ResultsBanner
{
    class ResultsBanner : GameObject
    {
        CrashLerper crashlerper;
        bool LerpingOn;
        float Timer;
        bool LerpingOff;
        public ResultsBanner(bool Won,bool Draw)
        {
            DrawRect = ResultsBannerData.GetBannerRect(Won, Draw);
            scale = SceneData.PixelScale;
            SetDrawOriginToCentre();
            vLocation = new Vector2(1024f / 2f, 200f);
            crashlerper = new CrashLerper();
            // DrawResultsBanner shifts the banner up by 512 times CurrentValue, so 1 places it 512
            // units above vLocation and 0 places it at vLocation.
            crashlerper.SetCrashLerper(true, 50f, 1f, 0f, 0f);
            LerpingOn = true;
        }
       public void SetComplete()
        {
        }
        public void LerpOff()
        {
            if (LerpingOff == false)
            {
                LerpingOff = true;
                // LerpingOff guards the restart, so repeated calls during the exit do nothing.
                crashlerper.SetCrashLerper(true, 50f, 0f, 1f, 0f);
            }
        }
        public bool UpdateResultsBanner(float DeltaTime)
        {
            bool ContinueGeneratingRewards = false;
            bool LerpHasCompleted = crashlerper.UpdateCrashLerper(DeltaTime);
            if (LerpingOn && LerpHasCompleted)
            {
                LerpingOn = false;
                CameraShake.BeginCameraShake(Game1.Rnd, 1f, 1f, true, true, 1f);
                // Starts a 0.5 second delay; at 60 frames per second that is about 30 updates
                // before rewards begin.
                Timer = 0.5f;
            }
            if (!LerpingOn)
            {
                if (Timer > 0f)
                {
                    Timer -= DeltaTime;
                    // Timer stays at or below zero afterwards, so the signal is never sent again,
                    // even after LerpOff.
                    if (Timer <= 0f)
                    {
                        ContinueGeneratingRewards = true;

                    }
                }
            }
            return ContinueGeneratingRewards;
        }
        public void DrawResultsBanner(SpriteBatch pointspritebatch,Vector2 ExtraOffset)
        {
            this.Draw(pointspritebatch, AssetContainer.UISheet, new Vector2(0f, -512f * crashlerper.CurrentValue) + ExtraOffset);
        }
    }
}
