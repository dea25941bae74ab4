/*
 * Owns the current land-battle tutorial and holds static flags that other battle code reads to
 * gate features while tutorials run. ChecknewTutorial asks LandTutorialChecker for a tutorial when
 * none is active and builds the wrapper class that fits the chosen type. The update and draw
 * methods dispatch on LandTutorialChecker.landbattletutorialtyoe, and TutorialActive drops to
 * false when the wrapper reports done.
 */
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.LandBattles.LandBattleTutorials
{
    class landBattkleTutorialManager
    {
     

      /// <summary>
      /// Set by the give-big-army tutorial and cleared by the stage-1 preparation step.
      /// </summary>
      internal   static bool BattleBarContentsModifierIsActive = false;
        /// <summary>
        /// Set and cleared at the same points as BattleBarContentsModifierIsActive.
        /// </summary>
        internal static bool BlockAllButAttackInLandBattleBar = false;
        /// <summary>
        /// Set by give-big-army. Cleared when how-to-play's first part ends and again when that
        /// tutorial finishes.
        /// </summary>
        internal static bool BlockRowBarScrollingComponentFromScrollingOnToSCreen = false;
        /// <summary>
        /// Set by give-big-army and by the stage-1 preparation step. Cleared when the chains intro
        /// exits without BlockExit and when how-to-play finishes.
        /// </summary>
        internal static bool BlockRunTimer_ForEndlessnessForTutorial = false;
        /// <summary>
        /// Set by BattleTutorial's constructor and by the forced-tap tutorial's first line. Cleared
        /// when BattleTutorial finishes.
        /// </summary>
        internal static bool BlockFiringProjectiles_AndDoNotStartBattle = false;
        /// <summary>
        /// Set by give-big-army and the stage-1 preparation step. Cleared by the chains intro
        /// trigger and by how-to-play's second part once its text completes.
        /// </summary>
        internal static bool BlockRowBarFromScrolling = false;
        /// <summary>
        /// True during the forced-tap tutorial's first line and false from its second. BaseTutorial
        /// clears input only while it is true.
        /// </summary>
        internal static bool ShowFlashingManaBar = false;
        /// <summary>
        /// Turned on by the forced-tap tutorial's second line.
        /// </summary>
        internal static bool ShowTapIconHintForSpecialAttackButtons = false;
        /// <summary>
        /// Set when the chains intro starts and cleared by the forced-tap tutorial's second line.
        /// </summary>
        internal static bool BlockSpecialAttackButton = false;

        /// <summary>
        /// Read by BaseTutorial on the forced-tap tutorial's last line; while it is true, that
        /// tutorial begins its exit.
        /// </summary>
        internal static bool SpecialAttackIconWasJustTapped = false;

        internal static bool SpecialFlagForShowingNewTutorialsToOldPlayers = false;
        /// <summary>
        /// Static, so every instance shares it, and constructing a new manager resets it.
        /// </summary>
        static internal bool TutorialActive;

        /// <summary>
        /// Only the wrapper field that matches the current type is used. The others keep whatever
        /// they held before.
        /// </summary>
        DoubleTutorial_FirstOne doubletutorial_firstplay;
        BattleTutorial battletutorial;
        BaseTutorial basetutorial;

       public  landBattkleTutorialManager(Player player)
        {
            TutorialActive = false;
        }


        /// <summary>
        /// When no tutorial is active, the checker may choose one. The creation block then runs on
        /// every call while TutorialActive is true, so each such call builds a fresh wrapper that
        /// starts from its first line. How-to-play gets DoubleTutorial_FirstOne,
        /// enemy-army-appeared gets BattleTutorial, and the other types get BaseTutorial.
        /// </summary>
        public  void ChecknewTutorial(Player player,  
            bool FirstBarJustCameOn,  
           
            bool DoNewSquad,
            bool LastEnemyJustKilled_GameComplete,

            bool LandBattleJustStarted_ShowingSiegeTower)
        {
            if (TutorialActive == false)
            {
          
          

         
                TutorialActive = LandTutorialChecker.CheckLandTutorial(player, FirstBarJustCameOn, DoNewSquad, LastEnemyJustKilled_GameComplete, LandBattleJustStarted_ShowingSiegeTower);
                
            
            }

            if (TutorialActive == true)
            {
                if (LandTutorialChecker.landbattletutorialtyoe == NEWTUTORIALS.LandBattle_FirstPlay_GiveBigArmy)
                {
                    basetutorial = new BaseTutorial(player);
                }
                else if (LandTutorialChecker.landbattletutorialtyoe == NEWTUTORIALS.ShownPlayerHowToPlayLandBattle)
                {
                    doubletutorial_firstplay = new DoubleTutorial_FirstOne(player);

                }
                else if (LandTutorialChecker.landbattletutorialtyoe == NEWTUTORIALS.LandBattleEnemyArmyAppeared)
                {
                    battletutorial = new BattleTutorial(player);
                }
                else if (LandTutorialChecker.landbattletutorialtyoe == NEWTUTORIALS.LandBattleFirstBattleIsWon)
                {
                    basetutorial = new BaseTutorial(player);
                }
                else if (LandTutorialChecker.landbattletutorialtyoe == NEWTUTORIALS.LandBattleShowSiegeTowerManageInfo)
                {
                    basetutorial = new BaseTutorial(player);
                }
                else if (LandTutorialChecker.landbattletutorialtyoe == NEWTUTORIALS.ShownFirstIntroForLandBattleChains)
                {
                    basetutorial = new BaseTutorial(player);
                }
          else if (LandTutorialChecker.landbattletutorialtyoe == NEWTUTORIALS.ForcedPlayerToTapSpecialAttackButton)
                {
                    basetutorial = new BaseTutorial(player);
                }
            }

        }

        /// <summary>
        /// The null checks skip updates for a type whose wrapper was never built. Only the
        /// wrapper's done flag ends the tutorial.
        /// </summary>
        public  void UpdatelandBattkleTutorialManager(ref float DeltaTime, Player player)
        {
            if (TutorialActive == true)
            {
                if (LandTutorialChecker.landbattletutorialtyoe == NEWTUTORIALS.ShownPlayerHowToPlayLandBattle)
                {
                    if (doubletutorial_firstplay != null)
                    {
                        bool BattleTutorialRemovedAsDone = doubletutorial_firstplay.UpdateDoubleTutorial_FirstOne(ref DeltaTime, player);
                        if (BattleTutorialRemovedAsDone == true)
                        {
                            // When how-to-play finishes, row-bar scrolling and the run timer are
                            // released, whatever they were set to in between.
                            LandBattleTutorials.landBattkleTutorialManager.BlockRowBarScrollingComponentFromScrollingOnToSCreen = false;
                            LandBattleTutorials.landBattkleTutorialManager.BlockRunTimer_ForEndlessnessForTutorial = false;
                            TutorialActive = false;
                        }
                    }
                }
                else
                    if (LandTutorialChecker.landbattletutorialtyoe == NEWTUTORIALS.LandBattleEnemyArmyAppeared)
                {
                    if (battletutorial != null)
                    {
                        bool BattleTutorialRemovedAsDone = battletutorial.UpdateBattleTutorial(ref DeltaTime, player);
                        if (BattleTutorialRemovedAsDone == true)
                        {
                            TutorialActive = false;
                        }
                    }
                }
                else
                    if (LandTutorialChecker.landbattletutorialtyoe == NEWTUTORIALS.ForcedPlayerToTapSpecialAttackButton)
                {
                    if (basetutorial != null)
                    {
                        bool BattleTutorialRemovedAsDone = basetutorial.UpdateBaseTutorial(ref DeltaTime, player);
                        if (BattleTutorialRemovedAsDone == true)
                        {
                            TutorialActive = false;
                        }
                    }
                }
                else
                    if (LandTutorialChecker.landbattletutorialtyoe == NEWTUTORIALS.ShownFirstIntroForLandBattleChains)
                {
                    if (basetutorial != null)
                    {
                        bool BattleTutorialRemovedAsDone = basetutorial.UpdateBaseTutorial(ref DeltaTime, player);
                        if (BattleTutorialRemovedAsDone == true)
                        {
                            TutorialActive = false;
                        }
                    }
                }
                else
                    if (LandTutorialChecker.landbattletutorialtyoe == NEWTUTORIALS.LandBattleFirstBattleIsWon ||
                LandTutorialChecker.landbattletutorialtyoe == NEWTUTORIALS.LandBattleShowSiegeTowerManageInfo || LandTutorialChecker.landbattletutorialtyoe == NEWTUTORIALS.LandBattle_FirstPlay_GiveBigArmy)
                {
                    if (basetutorial != null)
                    {
                        bool BattleTutorialRemovedAsDone = basetutorial.UpdateBaseTutorial(ref DeltaTime, player);
                        if (BattleTutorialRemovedAsDone == true)
                        {
                            TutorialActive = false;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Draws through the same type dispatch as the update, and only while a tutorial is active.
        /// </summary>
        public  void DrawlandBattkleTutorialManager(SpriteBatch pointspritebatch)
        {
            if (TutorialActive == true)
            {
                if (LandTutorialChecker.landbattletutorialtyoe == NEWTUTORIALS.ShownPlayerHowToPlayLandBattle)
                {
                    if (doubletutorial_firstplay != null)
                    {
                        doubletutorial_firstplay.DrawDoubleTutorial_FirstOne(pointspritebatch);
                    }
                }
                else
                    if (LandTutorialChecker.landbattletutorialtyoe == NEWTUTORIALS.LandBattleEnemyArmyAppeared)
                {
                    if (battletutorial != null)
                    {
                        battletutorial.DrawBattleTutorial(pointspritebatch);
                    }
                }
                else
                    if (LandTutorialChecker.landbattletutorialtyoe == NEWTUTORIALS.LandBattleFirstBattleIsWon ||
                 LandTutorialChecker.landbattletutorialtyoe == NEWTUTORIALS.LandBattleShowSiegeTowerManageInfo ||
                 LandTutorialChecker.landbattletutorialtyoe == NEWTUTORIALS.LandBattle_FirstPlay_GiveBigArmy || LandTutorialChecker.landbattletutorialtyoe == NEWTUTORIALS.ShownFirstIntroForLandBattleChains
                 ||  LandTutorialChecker.landbattletutorialtyoe == NEWTUTORIALS.ForcedPlayerToTapSpecialAttackButton)
                {
                    if (basetutorial != null)
                    {
                        basetutorial.DrawBaseTutorial(pointspritebatch);
                    }
                }
            }

        }

    }
}
