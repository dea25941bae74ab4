/*
 * Decides at the start of a raid which tutorial step, if any, should run, and keeps that choice in
 * static fields that other game code reads. CheckGameTutorial clears the flags and picks a state
 * from the player's raid count and single-player progress. DeactivateTutorial then moves the state
 * on when a step finishes. On the rowing step it also sets GameTutorialManager.ForceNew, so that
 * manager builds the helper for the next step.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;

using FendeMex.Game;
using FendeMex.Game.GameBoat;
using FendeMex.Game.RowBar;

using FendeMex.TownMenu.RoutePicker;


using FendeMex.Game.Tutorial.TeachReloading;
using FendeMex.Game.Tutorial.TeachShooting;
using FendeMex.Game.Tutorial.SelectFirstPortToAttack;


using FendeMex.Game.RowBar.Balancing;
using FendeMex.Game.AttackButton;
using FendeMex.TownMenu.World;



namespace FendeMex.Game.Tutorial
{
    class GameTutorialChecker
    {

        /// <summary>
        /// Static flags shared across the game; they keep their last values until CheckGameTutorial
        /// resets them.
        /// </summary>
        internal static bool BlockEnemyProjectiles = false;
        internal static GameTutorialState GameTutorialState = GameTutorialState.None;

        internal static bool TutorialIsActive = false;

        internal static bool DisablePlayerFireButton = false;
        internal static void CheckGameTutorial(Player player)
        {
            // When skipping is on, or on the world boss route below, the method returns before the
            // reset, so every flag keeps whatever value it already had.
            if (FlagSettings.SkipTutorial == true)
            {
                //do nothing
            }
            else
            {

                //If this is a world boss game, no tutorial
                if (FendeMex.TownMenu.RoutePicker.RouteSelectionManager.currentlyselectedRoute == FendeMex.TownMenu.RoutePicker.Route.WorldBoss)
                {
                    return;
                }





                // Every flag is reset first, so a player who matches none of the branches below
                // ends with no active tutorial and firing not allowed by TeachShootingManager.
                TeachShootingManager.AllowFiring = false;
                BlockEnemyProjectiles = false;
                DisablePlayerFireButton = false;
                GameTutorialState = GameTutorialState.None;
                TutorialIsActive = false;
                // A first raid gets the rowing step with enemy shots blocked and the fire button
                // disabled; a second raid gets the shooting step with neither restriction.
                if (player.stats.TotalRaidsAttempted == 0)
                {
                    BlockEnemyProjectiles = true;

                    TutorialIsActive = true;
                    GameTutorialState = GameTutorialState.TeachRowing;

                    DisablePlayerFireButton = true;
                }
                else if (player.stats.TotalRaidsAttempted == 1)
                {
                    TutorialIsActive = true;
                    GameTutorialState = GameTutorialState.TeachShooting;

                }
                else if (player.stats.TotalRaidsAttempted > 1 &&
                    player.trophy_andworldprogress.trophiesandprogress_FullWave[(int)Route.SinglePlayerGame].FurthestPortReached < 1)
                {
                    TutorialIsActive = true;
                    GameTutorialState = GameTutorialState.TeachSkipFirstCheckPoint;

                }
            }
          
        }
        internal static void DeactivateTutorial(Player player)
        {
            // Only three states are handled; in TeachReloading, TeachSkipFirstCheckPoint or None
            // the call changes nothing.
            switch (GameTutorialState)
            {
                case GameTutorialState.TeachRowing:
                    // TutorialIsActive stays true here because rowing leads straight into the
                    // port-selection step; ForceNew makes the manager build that step's helper on
                    // its next update.
                    GameTutorialState = GameTutorialState.SelectFirstPortToBattle;
                    GameTutorialManager.ForceNew = true;
                    player.annalyicsSaveFlags.HitFirstRowZoneInTutorial();

                   

                    break;
                case GameTutorialState.SelectFirstPortToBattle:
                    GameTutorialState = GameTutorialState.None;
                    TutorialIsActive = false;
                    break;

                case GameTutorialState.TeachShooting:
                    GameTutorialState = GameTutorialState.None;
                    TutorialIsActive = false;
                    break;

            }


        }

        
    }
}
