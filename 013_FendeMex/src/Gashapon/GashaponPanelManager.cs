/*
 * Runs the full gacha reveal. It builds the gacha result, passes it to the player, slides the
 * reveal panel in from above and feeds it taps, then slides it out and reports when it is gone.
 * Taps are honoured only once the panel has fully arrived. The tap that would finish the sequence
 * is ignored if it comes too soon after the previous counted tap. The caller keeps updating until
 * UpdateGashaponPanelManager returns true.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.Gashapon;
using FendeMex.HeroInfo;
using FendeMex.Pets.InGame;

namespace FendeMex.Gashapon
{
    class GashaponPanelManager
    {
        GashaponPositionManager gashaponpositionmanager;
        GashaponFrame gashaponframe;
        GashaponCalculator.GachaGen gachagen;

        /// <summary>
        /// Time since the last counted tap, stored as a negative number. It drops by DeltaTime
        /// every update and goes back to 0 on each tap until a finish has been skipped.
        /// </summary>
        float PopTimer;

        bool WillAutoComplete;
        bool FIanlHasBeenSkipped;

        public bool Exiting = false;

        public GashaponPanelManager(Player player, int TownIndex, int Wave,bool IsForLandBattle = false, HEROTYPE herotypefound = HEROTYPE.None, bool IsHeroStone = false, PETTYPE pettypefound = PETTYPE.None,int _HeroSTonesFound = 0)
        {
            gachagen = new GashaponCalculator.GachaGen();
            gachagen.GenerateGacha(player, TownIndex, Wave);        
            gashaponpositionmanager = new GashaponPositionManager();
            gashaponpositionmanager.LerpOn(false);

            // The land-battle override runs before the frame is built and before the player
            // receives the gacha, so both read the overridden result.
            if(IsForLandBattle)
            {
                gachagen.OverrideForLandBattle(herotypefound,IsHeroStone,pettypefound,_HeroSTonesFound);
            }

            gashaponframe = new GashaponFrame(gachagen);

            if(IsForLandBattle)
            {
                player.BattleCompleteGiveGacha(gachagen, Wave,TownIndex);
            }
            else
            {
                // Only non-land battles record stage progress, target rewards and the PVP unlock
                // check; both kinds pass the gacha to the player.
                player.achievements.BeatenStage(TownIndex,Wave);
                player.LevelCompleteCheckTargetRewards(Wave,TownIndex);

                player.BattleCompleteGiveGacha(gachagen, Wave, TownIndex);
                player.stats.TryToUnlockPVP(TownIndex, Wave);
            }
        }


        public bool UpdateGashaponPanelManager(float DeltaTime, Player player)
        {
            gashaponpositionmanager.UpdateGashaponPositionManager(DeltaTime);
            gashaponframe.UpdateGashaponFrame(player.player.touchinput.MultiTouchTapArray, DeltaTime, gashaponpositionmanager.Offset);

            bool FinishedGashaponManager = false;

            PopTimer -= DeltaTime;
            // Input counts only while not exiting and with the panel fully slid in, that is,
            // Offset.Y exactly 0.
            if(!Exiting && gashaponpositionmanager.Offset.Y == 0)
            {
                // A tap counts when the first tap entry has X at or above 0; a back press counts
                // the same way and is consumed.
                if (player.player.touchinput.MultiTouchTapArray[0].X >= 0f  || player.inputmap.BackTapped)
                {
                    player.inputmap.ConsumBackButton();
                bool Complete = gashaponframe.TryToActivateTypeFromTap();
                    if(Complete == true)
                    {
                        // Worked example: the tap that reveals the third slot resets PopTimer to
                        // 0. A finishing tap 0.2 s later sees -0.2, which is above -0.4, so the
                        // finish is skipped and the timer is no longer reset. A tap at 0.5 s then
                        // sees -0.5 and finishes.
                        if(PopTimer > -0.4f)
                        {
                            FIanlHasBeenSkipped = true;
                        }
                        else
                        {
                            Finish();
                        }
                        
                    }
                    if(FIanlHasBeenSkipped == false)
                    {
                        PopTimer = 0f;
                    }
                }

            }

                player.inputmap.ConsumBackButton();

            if(Exiting)
            {
                // The manager ends when Offset.Y exactly equals the off-screen position and the
                // screen fade is idle; from then on, every update returns true.
                if(gashaponpositionmanager.OffscreenPos == gashaponpositionmanager.Offset.Y && Game1.screenfade.FadeActive == false)
                {
                    FinishedGashaponManager = true;
                }
            }
            return FinishedGashaponManager;

        }

        private void Finish()
        {
            Exiting = true;
            gashaponpositionmanager.LerpOn(true);
        }

        public void DrawGashaponPanelManager(SpriteBatch pointspritebatch, Vector2 ExtraOffset)
        {
            gashaponframe.DrawGashaponFrame(gashaponpositionmanager.Offset + ExtraOffset, pointspritebatch);
        }


    }
}
