/*
 * Back button for the achievements screen. It slides in horizontally from -512 and reports a click
 * from a tap or a hardware back press. Input is taken only once its own slide has reached 0 and
 * the caller's vertical offset is 0. A click starts its slide out towards -1000.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.GenericUI;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.AchievementDisplay {
    class CheevsCancelButton {
        UITextButton backbutton;

        SEngine.LerpHandler_Float lerper;

        float Pause;
        public CheevsCancelButton() {
            this.backbutton = ButtonGetter.GetBackButton();

            this.lerper = new SEngine.LerpHandler_Float();
            this.lerper.SetLerp(true, -512, 0, 3, false);
        }

        public bool UpdateCheevsCancelButton(Vector2 Offset, float DeltaTime, Player player) {
            bool Clicked = false;
            if (Pause > 0) {
                Pause = Pause - DeltaTime;
            }
            else {

                this.lerper.UpdateLerpHandler(DeltaTime);

                // Both checks must hold, so no click is taken while either this button or the
                // whole screen is still sliding.
                if (lerper.Value == 0 && Offset.Y == 0) {
                    Clicked = this.backbutton.IsClicked(player.player.touchinput, Offset, 0, 0, false) ;

                    if (player.inputmap.BackTapped) {
                        Clicked = true;
                        // The back press is consumed so other screens do not act on it in the same
                        // frame.
                        player.inputmap.ConsumBackButton();
                    }
                    

                    if (Clicked) {
                        lerper.SetLerp(false, 0, -1000, 3, false);
                    }
                }
            }

            return Clicked;
        }

        public void DrawCheevsCancelButton(SpriteBatch pointspritebatch, Vector2 Offset) {
            // The button's own horizontal slide is added and Y is forced to 0, so it slides only
            // sideways.
            Offset.X = Offset.X + lerper.Value;

            Offset.Y = 0;

            this.backbutton.DrawButton(pointspritebatch, Offset,1);
        }
    }
}
