/*
 * Sequences the win screen. The prize frame runs first; when it starts sliding out, the results
 * text with its dark bar is created and updated from then on. The return value is the frame's exit
 * signal, which the manager uses to send the banner away. BeginExit is raised once, after a tap at
 * least two seconds into the results, and StartDetonatingLootNow comes from the results object.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Input;
using FendeMex.Audio;
using FendeMex.Gashapon;
using FendeMex.LandBattles.LandBattleCombat;
using FendeMex.PVPRaid;
using FendeMex.PVPRaid.Oponent;
using GashaponCalculator = FendeMex.Gashapon.GashaponCalculator;

namespace FendeMex.BeachBattle.PVPBattleDisplay.AttackHUD.ResultsBanner.VictoryGacha
{
    class VictoryDisplayHandler
    {
        public FrameDisplay framedisplay;
        public VictoryResultsForSmash victoryresults;
        float HackTimer;
        bool Exiting;
        bool ShowingResults;
        public VictoryDisplayHandler(GashaponCalculator.GachaGen gachagen, bool IsForLandBattle)
        {
            framedisplay = new FrameDisplay(gachagen, IsForLandBattle);
            ShowingResults = false;
            HackTimer = 0f;
        }
        public bool UpdateVictoryDisplayHandler(float DeltaTime, TouchInput touchinput, out bool StartDetonatingLootNow, out bool BeginExit,GashaponCalculator.GachaGen gachagen, bool IsForLandBattle)
        {
            StartDetonatingLootNow = false;
            BeginExit = false;
            bool BeginResults = framedisplay.UpdateFrameDisplay(DeltaTime, touchinput, IsForLandBattle);
            // ShowingResults ensures the results object is created only once.
            if (BeginResults == true && ShowingResults == false)
            {
                ShowingResults = true;

                victoryresults = new VictoryResultsForSmash(gachagen);
            }
            if (ShowingResults == true)
            {
                victoryresults.UpdateVictoryResultsForSmash(DeltaTime, out StartDetonatingLootNow, IsForLandBattle);
                HackTimer += DeltaTime;
                if (HackTimer > 2f)
                {
                    // This tap test needs X strictly above zero.
                    if (touchinput.ReleaseTapArray[0].X > 0f && Exiting == false)
                    {
                        Exiting = true;
                        BeginExit = true;
                    }
                }
            }
            return BeginResults;
        }
        public void DrawVictoryDisplayHandler(SpriteBatch pointspritebatch, bool IsForLandBattle,Vector2 ExtraOffset)
        {
            if (IsForLandBattle == false)
            {
                framedisplay.DrawFrameDisplay(pointspritebatch, ExtraOffset);
            }
            if (ShowingResults == true)
            {
                victoryresults.DrawVictoryResultsForSmash(pointspritebatch, IsForLandBattle,ExtraOffset);
            }
        }
    }
}
