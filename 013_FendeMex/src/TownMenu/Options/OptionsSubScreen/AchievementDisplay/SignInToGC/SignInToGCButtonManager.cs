/*
 * Sign-in icon button fixed at (874, 675). It slides in from the right, from 512 to 0, and
 * ExitScreen slides it out towards 1000. A tap is checked only after the slide ends and while the
 * caller's vertical offset is 0. A hit runs the sign-in calls below. The sprite cell depends on
 * whether the platform is iOS.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using SEngine;
using SEngine.Objects;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.AchievementDisplay.SignInToGC {
    class SignInToGCButtonManager : GameObject {

        LerpHandler_Float lerper;

        float Pause;
        public SignInToGCButtonManager() {
            this.vLocation = new Vector2(874, 675);
            this.lerper = new LerpHandler_Float();
            this.lerper.SetLerp(true, 512, 0, 3, false);

            // Each platform draws its own cell from UISheet.
            if (Flags.PlatformIsIOS) {
                this.DrawRect = new Rectangle(649, 107, 32, 32);
            }
            else {
                this.DrawRect = new Rectangle(616, 108, 32, 31);
            }

            this.scale = 3f;

            this.SetDrawOriginToCentre();
        }

        public bool UpdateSignInToGCButtonManager(Vector2 Offset, float DeltaTime, Player player) {

            bool Clicked = false;


            if (Pause > 0) {
                Pause = Pause - DeltaTime;
            }
            else {

                this.lerper.UpdateLerpHandler(DeltaTime);
          
                // Stops taps from registering while the button or the screen is still sliding.
                if (lerper.Value == 0 && Offset.Y == 0) {
                    // An X above 0 means a tap is present in slot 0. Unlike the icons, this
                    // control does not clear the tap after a hit.
                    if (player.player.touchinput.MultiTouchTapArray[0].X > 0) {
                        Clicked = MathStuff.CheckPointCollision(true, this.vLocation + Offset, this.scale, this.DrawRect.Width, this.DrawRect.Height, player.player.touchinput.MultiTouchTapArray[0]);

                        if (Clicked) {
                            // The order is SpringCenterManager sign-in, then the player's local
                            // sign-in setup, then showing achievements.
                            SpringCenterManager.Instance().SignIn();

                            player.InitializeSignInToLocalGameCenter();
                            SpringCenterManager.Instance().ShowAchievements();
                        }
                    }
                }
            }


            return Clicked;
        }

        public void ExitScreen() {
            this.lerper.SetLerp(false, 0, 1000, 3, false);
        }

        public void DrawSignInToGCButtonManager(SpriteBatch pointspritebatch, Vector2 Offset) {
            Offset.X = Offset.X + lerper.Value;

            // Y is forced to 0, so the button ignores the screen's vertical slide and moves only
            // by its own horizontal lerp.
            Offset.Y = 0;
            this.Draw(pointspritebatch, AssetContainer.UISheet, Offset);
        }
    }
}
