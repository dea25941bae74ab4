/*
 * The prize frame shown after a win. It slides in, and the gacha mini frame spins until a tap or
 * three seconds pass; after a short pause the frame starts sliding out. UpdateFrameDisplay returns
 * true only on the frame the slide out starts, which the victory handler uses to show the results
 * text. In land battles no mini frame is built and the spinner phase is skipped, so the exit
 * starts after the pause alone.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Input;
using FendeMex.Gashapon;
using FendeMex.TownMenu;
using GashaponCalculator = FendeMex.Gashapon.GashaponCalculator;

namespace FendeMex.BeachBattle.PVPBattleDisplay.AttackHUD.ResultsBanner.VictoryGacha
{
    class FrameDisplay:GameObject
    {
        GashaponMiniFrame gashaframe;
        LerpHandler_Float lerper;
        Vector2 Origin;
        Vector2 CurrentLerpOffset;

        float Timer;
        bool HasStoppedSpinner;
        bool LerpingOff;
        public FrameDisplay(GashaponCalculator.GachaGen gachagen, bool IsForLandBattle)
        {
            DrawRect = new Rectangle(0, 0, 184, 13 * 7);
            SetDrawOriginToCentre();
            scale = SceneData.PixelScale;
            LerpingOff = false;
            if (IsForLandBattle == false)
            {
                 gashaframe = new GashaponMiniFrame(GashaponCategories.PVPBattle, gachagen);
            }
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 1024f / 2f, 0f, 3f, false);
            Origin = new Vector2(1024f / 2f, 400f);
            // This is captured before the lerper updates each frame, so drawing uses the value
            // from the previous step.
            CurrentLerpOffset = new Vector2(0f, lerper.Value);
            HasStoppedSpinner = false;

        }
        public bool UpdateFrameDisplay(float DeltaTime,TouchInput touchinput,bool IsForLandBattle)
        {
            bool BeginExit = false;
            CurrentLerpOffset = new Vector2(0f, lerper.Value);
            lerper.UpdateLerpHandler(DeltaTime);
            bool StopSpinner = false;
            Timer += DeltaTime;
            if (HasStoppedSpinner == false && IsForLandBattle == false)
            {
                // Stopping the spinner resets Timer, so the pause before exiting counts from the
                // stop.
                if ((touchinput.ReleaseTapArray[0].X >= 0f || Timer > 3f)&& HasStoppedSpinner ==false)
                {
                    StopSpinner = true;
                    HasStoppedSpinner = true;
                    Timer = 0f;
                    
                }
                
            }
            else
            {
                // In this branch Timer grows by twice DeltaTime per frame, since it also grew
                // above, so the threshold of 1 passes after about half a second.
                Timer += DeltaTime;
                if (Timer > 1f && LerpingOff == false)
                {
                    LerpingOff = true;
                    BeginExit = true;
                    // LerpingOff makes the exit start only once.
                    lerper.SetLerp(false, 1024f / 2f, 1024f / 2f, 3f, true);
                }
            }
            if (IsForLandBattle == false)
            {
                gashaframe.UpdateMiniFrame(DeltaTime, Origin + CurrentLerpOffset, StopSpinner);
            }
            return BeginExit;

        }
        public void DrawFrameDisplay(SpriteBatch pointspritebatch,Vector2 ExtraOffset)
        {
            // This reassigns Origin, so after the first draw the mini frame's updates use the same
            // origin as drawing: 520 rather than 400.
            Origin = new Vector2(1024f / 2f, 500f + 20f);
            this.Draw(pointspritebatch, AssetContainer.UISheet, Origin + CurrentLerpOffset + ExtraOffset);
            vLocation = Vector2.Zero;
            gashaframe.DrawMiniFrame(pointspritebatch, Origin + CurrentLerpOffset +ExtraOffset);
            gashaframe.postdraw(pointspritebatch, Origin + CurrentLerpOffset + ExtraOffset);
        }
    }
}
