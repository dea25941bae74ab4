/*
 * Drives the end-of-battle sequence. The outcome banner drops in, and once it signals, one handler
 * for the result is created and then updated every frame. Draws use the draw-text box, losses use
 * the lose manager, and wins use the victory handler with its gacha frame. The chosen handler
 * decides when the banner lerps away and the dark bar fades. Its exit flags are passed out through
 * FullyExitNow and StartDetonatingLootNow. The caller must pass the same gachagen on every update,
 * because the victory path reads it at creation and afterwards.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Input;
using FendeMex;
using FendeMex.Audio;
using FendeMex.BeachBattle.PVPBattleDisplay.AttackHUD.ResultsBanner.Draw;
using FendeMex.BeachBattle.PVPBattleDisplay.AttackHUD.ResultsBanner.Lose;
using FendeMex.BeachBattle.PVPBattleDisplay.AttackHUD.ResultsBanner.VictoryGacha;
using FendeMex.Gashapon;
using FendeMex.GenericUI;
using FendeMex.HeroInfo;
using FendeMex.LandBattles.LandBattleCombat;
using FendeMex.LootUsage;
using FendeMex.PVPRaid;
using FendeMex.PVPRaid.Oponent;
using FendeMex.TownMenu;
using FendeMex.TownMenu.RoutePicker;
using FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex;
using GashaponCalculator = FendeMex.Gashapon.GashaponCalculator;

namespace FendeMex.BeachBattle.PVPBattleDisplay.AttackHUD.ResultsBanner
{
    enum BattleResult
    {
        Draw,
        Loss,
        Win
    }

    class ResultsBannerManager
    {
        ResultsBanner resultsbanner;
        LoseDisplayManager losedisplaymanager;
        DrawDisplayHandler StaleMatedisplayhandler;
        public VictoryDisplayHandler victorydisplayhandler;

        /// <summary>
        /// Set once in the constructor. The switch statements below rely on the handler for this
        /// result having been created.
        /// </summary>
        BattleResult battleresult;

        bool IsForLandBattle;
        
        bool ShowingRewards;

        bool HasSetEnd;
        public ResultsBannerManager(bool PlayerWon, bool WasADraw, bool _IsForLandBattle)
        {
            HasSetEnd = false;
            IsForLandBattle = _IsForLandBattle;
            
            resultsbanner = new ResultsBanner(PlayerWon, WasADraw);
            // Victory music plays only for a land-battle win on the final squad of the final
            // sublevel.
            if (IsForLandBattle && PlayerWon && FendeMex.LandBattles.LandBattleEnvironmentData.LandBattleLocationManager.IsFinalSquadInFanalSubLevel)
            {
                 MusicManager.playsong(SongTitle.GameOverWin, ref Game1.MusicMngr, true, true);
            }
            battleresult = BattleResult.Win;
            // A draw takes precedence over both other flags, then a loss; anything else is a win.
            if (WasADraw)
            {
                battleresult = BattleResult.Draw;
            }
            else if (!PlayerWon)
            {
                battleresult = BattleResult.Loss;
            }
            ShowingRewards = false;
            
        }
        public void UpdateResultsBannerManager(float DeltaTime, Player player, out bool FullyExitNow, DarkeBar darkbar, out bool StartDetonatingLootNow,GashaponCalculator.GachaGen gachagen)
        {
            FullyExitNow = false;
            StartDetonatingLootNow = false;
            // True on a single frame, so each handler is created only once.
            bool BeginRewards = resultsbanner.UpdateResultsBanner(DeltaTime);
            
            if (BeginRewards == true)
            {
                ShowingRewards = true;
                switch (battleresult)
                {
                    case BattleResult.Draw:
                        StaleMatedisplayhandler = new DrawDisplayHandler();

                        break;
                    case BattleResult.Loss:
                        losedisplaymanager = new LoseDisplayManager();
                        
                        break;
                    case BattleResult.Win:
                        victorydisplayhandler = new VictoryDisplayHandler(gachagen,IsForLandBattle);
                      
                        break;

                }
            }
            if (ShowingRewards)
            {
                bool ContinueExiting = false;
                switch (battleresult)
                {
                    case BattleResult.Draw:
                        ContinueExiting = StaleMatedisplayhandler.UpdateDrawDisplayHandler(DeltaTime,player, out FullyExitNow);
                        break;
                    case BattleResult.Loss:
                        ContinueExiting = losedisplaymanager.UpdateLoseDisplayManager(DeltaTime,player, out FullyExitNow);
                        // In land battles the loss text is not drawn but still runs. When it
                        // finishes exiting, loot detonation starts.
                        if (IsForLandBattle && FullyExitNow)
                        {
                            StartDetonatingLootNow = true;
                        }
                        break;
                    case BattleResult.Win:
                        // For a multiplayer win with no loot to show, the ticket system is told
                        // once, guarded by HasSetEnd.
                        if (gachagen.LootCount <= 0&& RouteSelectionManager.currentlyselectedRoute == Route.MultiPlayer && HasSetEnd == false)
                        {
                            HasSetEnd = true;
                            player.pvp_ticketsystem.PVPBattleStarted_SetTime(true, false, false, player, true);
                        }
                        // The victory handler returns true when its prize frame begins exiting,
                        // which sends the banner away and fades the dark bar like the other
                        // outcomes.
                        bool ContinueExiting2 = victorydisplayhandler.UpdateVictoryDisplayHandler(DeltaTime, player.player.touchinput, out StartDetonatingLootNow, out FullyExitNow,gachagen,IsForLandBattle);
                        if (ContinueExiting2)
                        {
                            resultsbanner.LerpOff();
                            darkbar.SetAlpha(true, 0.5f, 1f, 0f);
                        }
                        break;

                }
                // For draws and losses, this is true only on the frame the text box begins its
                // exit.
                if (ContinueExiting)
                {
                    resultsbanner.LerpOff();
                    darkbar.SetAlpha(true, 0.5f, 1f, 0f);
                }

            }
        }
        public void DrawResultsBannerManager(SpriteBatch pointspritebatch, Vector2 ExtraOffset)
        {
            resultsbanner.DrawResultsBanner(pointspritebatch,ExtraOffset);
            if (ShowingRewards)
            {
                switch (battleresult)
                {
                    case BattleResult.Draw:
                        // Draw and loss screens are not drawn in land battles. The win path is
                        // always drawn and handles the land-battle flag itself.
                        if (IsForLandBattle == false)
                        {
                            StaleMatedisplayhandler.DrawDrawDisplayHandler(pointspritebatch, ExtraOffset.Y);
                        }
                        break;
                    case BattleResult.Loss:
                        if (IsForLandBattle == false)
                        {
                            losedisplaymanager.DrawLoseDisplayManager(pointspritebatch, ExtraOffset);
                        }
                        break;
                    case BattleResult.Win:
                        victorydisplayhandler.DrawVictoryDisplayHandler(pointspritebatch, IsForLandBattle, ExtraOffset);
                        break;

                }
            }
        }
    }
}
