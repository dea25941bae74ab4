/*
 * Runs whichever tutorial step GameTutorialChecker has chosen. It owns one helper object per step
 * and sends each update and draw call to the helper that matches the shared state. SetUp builds
 * the helper for the current state. The constructor calls SetUp only when a tutorial is active.
 * UpdateGameTutorialManager calls it again whenever the static ForceNew flag is raised, which is
 * how a step change made by GameTutorialChecker.DeactivateTutorial gets a fresh helper. The
 * reloading step also has its own extra update and builds its helper lazily when it is drawn.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;

using FendeMex.Game;
using FendeMex.Game.GameBoat;
using FendeMex.Game.RowBar;


using FendeMex.Game.Tutorial.TeachReloading;
using FendeMex.Game.Tutorial.TeachShooting;
using FendeMex.Game.Tutorial.SelectFirstPortToAttack;


using FendeMex.Game.RowBar.Balancing;
using FendeMex.Game.AttackButton;
using FendeMex.TownMenu.World;



namespace FendeMex.Game.Tutorial
{
    class GameTutorialManager
    {
        /// <summary>
        /// Helpers are only replaced when SetUp runs for their own state; helpers from earlier
        /// steps are kept, not cleared.
        /// </summary>
        HoldTheButtonTutorial holdbuttontutorial;

        SelectPortManager selectportmanager;

        TeachReloadingManager teachreloadingmanager;


        TeachShootingManager teachshootingmanager;

        /// <summary>
        /// Raised by GameTutorialChecker when the state moves on; SetUp clears it first, so one
        /// raise causes exactly one rebuild.
        /// </summary>
        internal static bool ForceNew = false;


        internal static bool PlayerHasLearnedToFire = false;
        public GameTutorialManager()
        {
            if(GameTutorialChecker.TutorialIsActive== true)
            {
                SetUp();
                
            }


        }

        void SetUp()
        {
            ForceNew = false;
            switch (GameTutorialChecker.GameTutorialState)
            {
                case GameTutorialState.TeachRowing:
                    holdbuttontutorial = new HoldTheButtonTutorial();
                    break;
                case GameTutorialState.SelectFirstPortToBattle:
                    selectportmanager = new SelectPortManager();
                    break;

                case GameTutorialState.TeachShooting:
                    teachshootingmanager = new TeachShootingManager();
                    break;

                case GameTutorialState.TeachReloading:
                    // Reloading is the only state that also forces the tutorial active, so it runs
                    // even if entered while TutorialIsActive was false.
                    GameTutorialChecker.TutorialIsActive = true;
                    teachreloadingmanager = new TeachReloadingManager();
                    break;

                // The skip-first-checkpoint step reuses the port-selection helper and its update
                // and draw calls.
                case GameTutorialState.TeachSkipFirstCheckPoint:
                    selectportmanager = new SelectPortManager();
                    break;


            }
        }

        public void UpdateGameTutorialManager(ref float DeltaTime, RowBarManager rowbuttonmanager,AttackButtonManager attackbuttonmanager, ingame_BoatManager ingameboatmanager,Player player)
        {
            // Rebuilding before the switch means the first update after a state change already
            // talks to the new helper.
            if(ForceNew==  true)
            {
                SetUp();
            }
            // The rowing, port-selection, shooting and reloading calls have no null check, so each
            // needs SetUp to have run for that state beforehand.
            switch(GameTutorialChecker.GameTutorialState)
            {
                case GameTutorialState.TeachRowing:
                    holdbuttontutorial.UpdateHoldTheButtonTutorial(ref DeltaTime,rowbuttonmanager,ingameboatmanager, player);
                    break;
                case GameTutorialState.SelectFirstPortToBattle:
                    selectportmanager.UpdateSelectPortManager(ref DeltaTime, player);
                    break;

                case GameTutorialState.TeachShooting:
                    teachshootingmanager.UpdateTeachShootingManager(ref DeltaTime, attackbuttonmanager, player);
                    break;

                case GameTutorialState.TeachReloading:
                    teachreloadingmanager.UpdateTeachReloadingManager(ref DeltaTime, player);

                    break;

                case GameTutorialState.TeachSkipFirstCheckPoint:
                    selectportmanager.UpdateSelectPortManager(ref DeltaTime, player);

                    break;

            }
        }

        /// <summary>
        /// Called separately from the main update with the target zone the bar landed on, passed by
        /// reference so the reloading helper can change it. Does nothing outside the reloading
        /// state or before that helper exists.
        /// </summary>
        public void SpecialUpdateForReloadTutorial(ref float DeltaTime,Player player, ref TargetZone targetzonebarlandedon)
        {
            if (GameTutorialChecker.GameTutorialState == GameTutorialState.TeachReloading)
            {
                if(teachreloadingmanager != null)
                {
                    teachreloadingmanager.SpecialUpdate(ref DeltaTime, player, ref targetzonebarlandedon);
                }
               

            }
        }
        public void DrawGameTutorialManager(SpriteBatch pointspritebatch)
        {
            switch (GameTutorialChecker.GameTutorialState)
            {
                case GameTutorialState.TeachRowing:
                    holdbuttontutorial.DrawHoldTheButtonTutorial(pointspritebatch);
                    break;

                case GameTutorialState.SelectFirstPortToBattle:
                    // Port-selection drawing is guarded against a missing helper, unlike its
                    // update call.
                    if(selectportmanager != null)
                    {
                        selectportmanager.DrawSelectPortManager(pointspritebatch);
                    }
                    
                    break;


                case GameTutorialState.TeachShooting:

                    teachshootingmanager.DrawTeachShootingManager(pointspritebatch);
                    break;

                case GameTutorialState.TeachReloading:
                    // Reloading builds its helper on first draw if none exists, so drawing can be
                    // the call that starts that step.
                    if(teachreloadingmanager == null)
                    {
                        SetUp();
                    }
                    teachreloadingmanager.DrawTeachReloadingManager(pointspritebatch);
                    break;

                case GameTutorialState.TeachSkipFirstCheckPoint:
                    if (selectportmanager != null)
                    {
                        selectportmanager.DrawSelectPortManager(pointspritebatch);
                    }

                    break;
            }
        }
       
    }
}
