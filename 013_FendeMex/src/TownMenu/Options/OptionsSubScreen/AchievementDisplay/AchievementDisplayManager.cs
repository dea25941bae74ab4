/*
 * Runs the achievements screen. The constructor scrubs the player's achievements, then builds the
 * icon grid, the back button, the sign-in control and the detail subscreen, and starts a vertical
 * slide that begins at -1024. Each update waits out a half-second pause and then advances the
 * slide. It passes the shared offset, plus the subscreen's own offset, to the grid, the button and
 * the sign-in control, and opens the subscreen for any tapped icon. A back click starts the slide
 * back towards -1024. Update returns true once the offset passes -1000, and StartedExit is true
 * only on the frame the exit began.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;
using SEngine.Objects;
using FendeMex.GenericUI;
using FendeMex.TownMenu.HeadingsManager;
using FendeMex.TownMenu.Options.OptionsSubScreen.AchievementDisplay.AchievementsSubSCreen;
using FendeMex.TownMenu.Options.OptionsSubScreen.AchievementDisplay.SignInToGC;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.AchievementDisplay {
    class AchievementDisplayManager {

        /// <summary>
        /// Set once the exit slide has started. It stops a second exit from starting and is passed
        /// to the sign-in manager every frame.
        /// </summary>
        bool Exiting;

        /// <summary>
        /// Seconds to wait before anything moves or takes input; the update counts it down by
        /// DeltaTime.
        /// </summary>
        float Pause;

        AchivementGrid achievementgrid;

        LerpHandler_Float lerper;

        /// <summary>
        /// Vertical slide offset taken from lerper; X stays 0.
        /// </summary>
        Vector2 Offset;

        CheevsCancelButton cancelbtn;

            SignInToGCManager    signintogcmanager;


        /// <summary>
        /// Holds -1 until an icon is tapped, then the grid index of the most recently tapped icon.
        /// </summary>
        int SelectedIndex;

        AchievementSubscreenDisplayManager subscreenmanager;

        public AchievementDisplayManager(Player player) {
            // Runs before the grid is created, because AchivementGrid reads the player's
            // achievement statuses in its constructor.
            player.achievements.ScrubAllAchievements(player);

            this.subscreenmanager = new AchievementSubscreenDisplayManager();

            this.cancelbtn = new CheevsCancelButton();

            this.Pause = 0.5f;

            // Hides the screen heading while this screen is open; the exit path sets ForceOnScreen
            // to bring it back.
            ScreenHeadingManager.ForceOffScreen = true;

            this.Exiting = false;
            this.Pause = 0.5f;


            // Camera mode switched on here is switched off again when the exit starts.
            MenuCameraManager.SetCameraForCredits(true);


            this.achievementgrid = new AchivementGrid(player);

            this.SelectedIndex =  -1;


             lerper = new LerpHandler_Float();
             lerper.SetLerp(true, -1024, 0, 3, false);

             // Set now so that a Draw before the first update uses the slide's starting position.
             Offset = new Vector2(0, lerper.Value);

             this.signintogcmanager = new SignInToGCManager();

        }

        public bool UpdateAchievementDisplayManager(float DeltaTime, out bool StartedExit, Player player) {
            bool Exited = false;
            StartedExit = false;

            bool ExitClicked = false;

            // During the pause nothing is updated, so ExitClicked stays false and no exit can
            // start.
            if (Pause > 0) {
                Pause = Pause - DeltaTime;
            }
            else {


                this.lerper.UpdateLerpHandler(DeltaTime);

                Offset = new Vector2(0, lerper.Value);

               // The grid, button and sign-in control all get Offset plus SubScreenOffset, so they
               // move together when the subscreen slides.
               int achievementselected =  this.achievementgrid.UpdateAchivementGrid(player,DeltaTime,  Offset + subscreenmanager.SubScreenOffset);

                if (achievementselected != -1) {
                    this.SelectedIndex = achievementselected;

                    this.subscreenmanager.ActivateSubSCreen(this.SelectedIndex, player);
                }

               this.subscreenmanager.UpdateAchievementSubscreenDisplayManager(DeltaTime, player, Offset);

               // The flag is cleared so a claim is handled once; ResetStatuses then stops the
               // flasher on every icon whose reward is now claimed.
               if (subscreenmanager.ClaimedSomething) {
                    subscreenmanager.ClaimedSomething = false;
                    this.achievementgrid.ResetStatuses(player);
                }

                 ExitClicked = this.cancelbtn.UpdateCheevsCancelButton(Offset + subscreenmanager.SubScreenOffset, DeltaTime, player);
                 signintogcmanager.UpdateSignInToGCManager(Offset + subscreenmanager.SubScreenOffset, DeltaTime, player, this.Exiting);
            }


            // Exiting guards this block, so the exit lerp, sign-in exit, heading and camera
            // changes run only once.
            if(ExitClicked && !Exiting) {

                lerper.SetLerp(false, 0, -1024, 3, false);
                this.signintogcmanager.ExitScreen();
                StartedExit = true;
                ScreenHeadingManager.ForceOnScreen = true;



                Exiting = true;
                MenuCameraManager.SetCameraForCredits(false);
            }

            if(Exiting) {
                // The -1000 threshold lets the screen finish slightly before the slide reaches its
                // end value of -1024.
                if(lerper.Value < -1000) {
                    Exited = true;
                }
            }

            return Exited;
        }

        public void DrawAchievementDisplayManager(SpriteBatch pointspritebatch) {

            this.achievementgrid.DrawAchivementGrid(pointspritebatch,Offset + subscreenmanager.SubScreenOffset);

            this.cancelbtn.DrawCheevsCancelButton(pointspritebatch,Offset+ subscreenmanager.SubScreenOffset);
            this.signintogcmanager.DrawSignInToGCManager(pointspritebatch, Offset+ subscreenmanager.SubScreenOffset);

            // Drawn last with only Offset, so the subscreen sits on top and is not moved by its
            // own SubScreenOffset.
            this.subscreenmanager.DrawAchievementSubscreenDisplayManager(pointspritebatch, Offset);
        }


    }
}
