/*
 * Thin wrapper over SignInToGCButtonManager that forwards update, exit and draw to the single
 * button it creates. While the caller reports Exiting, the update still runs the button but
 * returns no click.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.AchievementDisplay.SignInToGC {
    class SignInToGCManager {

        SignInToGCButtonManager signinbutton;

        public SignInToGCManager() {
            this.signinbutton = new SignInToGCButtonManager();
        }

        public bool UpdateSignInToGCManager(Vector2 Offset, float DeltaTime, Player player, bool Exiting) {
            bool Clicked = false;

            Clicked = signinbutton.UpdateSignInToGCButtonManager(Offset, DeltaTime, player);

            // Only the returned flag is masked. Any sign-in calls the button made on a hit this
            // frame have already run.
            if(Exiting) {
                Clicked = false;
            }

            return Clicked;
        }

        public void ExitScreen() {
            this.signinbutton.ExitScreen();
        }

        public void DrawSignInToGCManager(SpriteBatch pointspritebatch, Vector2 Offset) {
            this.signinbutton.DrawSignInToGCButtonManager(pointspritebatch, Offset);
        }
    }
}
