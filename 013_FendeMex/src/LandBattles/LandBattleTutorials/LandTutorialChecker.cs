/*
 * Decides which land-battle tutorial to start and records the choice in the static
 * landbattletutorialtyoe. Each choice is marked in player.stats.NEWTUTORIALS_Shown so it fires
 * once, and setting it switches the manager's static gating flags. CheckLandTutorial tests its
 * triggers in a fixed priority order and picks at most one per call. RrsetAtBattleStart rewinds
 * some of those shown flags so the opening tutorials can repeat.
 */
namespace FendeMex.LandBattles.LandBattleTutorials
{
    class LandTutorialChecker
    {



        /// <summary>
        /// Possible outcomes: if give-big-army was shown but enemy-army-appeared was not,
        /// give-big-army is marked unshown so it replays at the next battle start. If give-big-army
        /// was never shown, enemy-army-appeared is marked unshown. If both were shown, nothing
        /// changes.
        /// </summary>
        internal static void RrsetAtBattleStart(Player player)
        {



             // Releases the battle button that the give-big-army tutorial blocks.
             BattleStart.BattleButton_Obj.BlockTapper = false;



            if (player.stats.NEWTUTORIALS_Shown[(int)NEWTUTORIALS.LandBattle_FirstPlay_GiveBigArmy] == true)
            {
                if (player.stats.NEWTUTORIALS_Shown[(int)NEWTUTORIALS.LandBattleEnemyArmyAppeared] == false)
                {
                    player.stats.NEWTUTORIALS_Shown[(int)NEWTUTORIALS.LandBattle_FirstPlay_GiveBigArmy] = false;
                    player.stats.NEWTUTORIALS_Shown[(int)NEWTUTORIALS.LandBattleEnemyArmyAppeared] = false;
                }
            }
            else
            {
                player.stats.NEWTUTORIALS_Shown[(int)NEWTUTORIALS.LandBattleEnemyArmyAppeared] = false;
            }
        }


        /// <summary>
        /// Starts as None and is not cleared when a tutorial ends, so it keeps the last chosen
        /// type.
        /// </summary>
        internal static NEWTUTORIALS landbattletutorialtyoe = NEWTUTORIALS.None;
        /// <summary>
        /// Returns true only when a tutorial with a speech box was chosen. The stage-1 preparation
        /// branch changes flags but returns false.
        /// </summary>
        internal static bool CheckLandTutorial(Player player,  
           
            bool FirstBarJustCameOn,  
            bool DoNewSquad,
            bool LastEnemyJustKilled_GameComplete,
            
            bool LandBattleJustStarted_ShowingSiegeTower
            )

        {
            bool returner = false;


            // With SkipTutorial set, nothing is changed and the result is false.
            if (FlagSettings.SkipTutorial == true)
            {

            }
            else
            if (player.stats.NEWTUTORIALS_Shown[(int)NEWTUTORIALS.ForcedPlayerToTapSpecialAttackButton] == false || player.stats.LandBattlesWon == 0)
            {


                // Highest priority. A new player's first battle start always lands here, and it
                // turns on the bar content limits, the run-timer block and both row-bar scrolling
                // blocks.
                if (LandBattleJustStarted_ShowingSiegeTower == true &&
              player.stats.NEWTUTORIALS_Shown[(int)NEWTUTORIALS.LandBattle_FirstPlay_GiveBigArmy] == false)
                {
                    landbattletutorialtyoe = NEWTUTORIALS.LandBattle_FirstPlay_GiveBigArmy;

                    returner = true;
                    LandBattleTutorials.landBattkleTutorialManager.BattleBarContentsModifierIsActive = true;
                    LandBattleTutorials.landBattkleTutorialManager.BlockAllButAttackInLandBattleBar = true;

                    LandBattleTutorials.landBattkleTutorialManager.BlockRunTimer_ForEndlessnessForTutorial = true;
                    LandBattleTutorials.landBattkleTutorialManager.BlockRowBarScrollingComponentFromScrollingOnToSCreen = true;
                    LandBattleTutorials.landBattkleTutorialManager.BlockRowBarFromScrolling = true;
                    player.stats.NEWTUTORIALS_Shown[(int)NEWTUTORIALS.LandBattle_FirstPlay_GiveBigArmy] = true;

                }
              else
                    if (FirstBarJustCameOn == true &&player.stats.NEWTUTORIALS_Shown[(int)NEWTUTORIALS.ShownPlayerHowToPlayLandBattle] == false )
                {
                    landbattletutorialtyoe = NEWTUTORIALS.ShownPlayerHowToPlayLandBattle;

                    returner = true;

                    player.stats.NEWTUTORIALS_Shown[(int)NEWTUTORIALS.ShownPlayerHowToPlayLandBattle] = true;
                }
                else
                    if (DoNewSquad == true               && player.stats.NEWTUTORIALS_Shown[(int)NEWTUTORIALS.LandBattleEnemyArmyAppeared] == false)
                {
                    landbattletutorialtyoe = NEWTUTORIALS.LandBattleEnemyArmyAppeared;

                    returner = true;

                    player.stats.NEWTUTORIALS_Shown[(int)NEWTUTORIALS.LandBattleEnemyArmyAppeared] = true;
                }
                else if (
            player.stats.NEWTUTORIALS_Shown[(int)NEWTUTORIALS.PreparedForFirstIntroForLandBattleChains] == false &&
            LandBattleEnvironmentData.LandBattleLocationManager.CurrentStageInLandBattle == 1)
                {
                    LandBattleTutorials.landBattkleTutorialManager.BlockAllButAttackInLandBattleBar = false;

                    LandBattleTutorials.landBattkleTutorialManager.BattleBarContentsModifierIsActive = false;
                    player.stats.NEWTUTORIALS_Shown[(int)NEWTUTORIALS.PreparedForFirstIntroForLandBattleChains] = true;
                    LandBattleTutorials.landBattkleTutorialManager.BlockRowBarFromScrolling = true;


                    player.stats.NEWTUTORIALS_Shown[(int)NEWTUTORIALS.PreparedForFirstIntroForLandBattleChains] = true;
                    LandBattleTutorials.landBattkleTutorialManager.BlockRunTimer_ForEndlessnessForTutorial = true;
                }

                    

                else
                        if (
                player.stats.NEWTUTORIALS_Shown[(int)NEWTUTORIALS.ShownFirstIntroForLandBattleChains] == false &&
                SpecialAttack.SpecialButton.AttackButtonManager_Internal.ButtonsJustScrolledOn_UsedForBringingOnValkyrie == true)
                {
                    LandBattleTutorials.landBattkleTutorialManager.BlockRowBarFromScrolling = false;
                    landbattletutorialtyoe = NEWTUTORIALS.ShownFirstIntroForLandBattleChains;

                    returner = true;

                    LandBattleTutorials.landBattkleTutorialManager.BlockSpecialAttackButton = true;
                    FendeMex.Economy.TutorialForcedItems.SpecialFlagForTutorial_LandBattle_BlockChains = false;

                    player.stats.NEWTUTORIALS_Shown[(int)NEWTUTORIALS.ShownFirstIntroForLandBattleChains] = true;
                }



                else
                        if (DoNewSquad == true && player.stats.NEWTUTORIALS_Shown[(int)NEWTUTORIALS.ForcedPlayerToTapSpecialAttackButton] == false
                && LandBattleEnvironmentData.LandBattleLocationManager.CurrentStageInLandBattle == 1)
                {
               

                    landbattletutorialtyoe = NEWTUTORIALS.ForcedPlayerToTapSpecialAttackButton;

                    returner = true;

                    player.stats.NEWTUTORIALS_Shown[(int)NEWTUTORIALS.ForcedPlayerToTapSpecialAttackButton] = true;
                }


                else
                        if (LastEnemyJustKilled_GameComplete == true              && player.stats.NEWTUTORIALS_Shown[(int)NEWTUTORIALS.LandBattleFirstBattleIsWon] == false)
                {
                    landbattletutorialtyoe = NEWTUTORIALS.LandBattleFirstBattleIsWon;

                    returner = true;

                    player.stats.NEWTUTORIALS_Shown[(int)NEWTUTORIALS.LandBattleFirstBattleIsWon] = true;
                }
            }
            else
                if (player.stats.LandBattlesWon > 0)
            {

                // Siege tower info, once, for players past the first group.
                if (LandBattleJustStarted_ShowingSiegeTower == true          && player.stats.NEWTUTORIALS_Shown[(int)NEWTUTORIALS.LandBattleShowSiegeTowerManageInfo] == false)
                {
                    landbattletutorialtyoe = NEWTUTORIALS.LandBattleShowSiegeTowerManageInfo;

                    returner = true;

                    player.stats.NEWTUTORIALS_Shown[(int)NEWTUTORIALS.LandBattleShowSiegeTowerManageInfo] = true;
                }

            }



            return returner;
        }
    }
}
