/*
 * Result screen after a cloud load. The constructor shows text id 1747 when DidLoad is true and
 * 1748 otherwise, and an OK button slides in from -512. Once the slide is at exactly 0, a tap or
 * back press flies the valkyrie off and starts the button's slide to -1024. StartedExit is true on
 * that first frame, and Update returns true once the slide reaches -1024.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelCharacter.Speech;
using SEngine;
using SEngine.Localization;
using FendeMex.Game.Tutorial;
using FendeMex.GenericUI;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.CloudSave.LoadConfirmOrCancel {
    class LoadConfirmOrCancelManager {


        LerpHandler_Float lerper;

        /// <summary>
        /// Despite its name, this field holds the OK button from ButtonGetter.
        /// </summary>
        UITextButton backbutton;

        bool IsExiting;
        public LoadConfirmOrCancelManager(bool DidLoad, ValkyrieWithTextBox valkyriewithtextbox) {
            this.lerper = new LerpHandler_Float();
            this.lerper.SetLerp(true, -512, 0, 3, false);

            this.backbutton = ButtonGetter.GetOKButton();

            string text = Localization.GetText(1747);
            if (!DidLoad) {
                 text = Localization.GetText(1748);
            }

            valkyriewithtextbox.SetTargetAndText(text, SpeechDirection.BelowLookingDown, new Vector2(100, 0), new Vector2(130, 300));
            valkyriewithtextbox.LerpingOff = false;
        }

        public bool UpdateLoadConfirmOrCancelManager(float DeltaTime, Player player, ValkyrieWithTextBox valkyriewithtextbox, out bool StartedExit) {
            bool Closed = false;
            StartedExit = false;
            lerper.UpdateLerpHandler(DeltaTime);

            // Input is taken only once the slide has fully settled at 0, so no presses count while
            // the button is still moving in.
            if (lerper.Value == 0) {
                bool BackClicked = backbutton.IsClicked(player.player.touchinput, Vector2.Zero, 10, 10,false);

                if (player.inputmap.BackTapped) {
                    player.inputmap.ConsumBackButton();
                    BackClicked = true;
                }

                if (BackClicked) {
                    // The IsExiting guard makes FlyOff and the exit slide run only once, even if
                    // more presses arrive later.
                    if (!IsExiting) {
                        StartedExit = true;
                        IsExiting = true;
                        valkyriewithtextbox.FlyOff();

                        lerper.SetLerp(false, 0, -1024, 3, false);
                    }
                }
            }

            if (IsExiting) {
                // Waits until the slide has reached its full -1024 end value, not a point just
                // short of it.
                if (lerper.Value <= -1024) {
                    Closed = true;
                }
            }

            return Closed;
        }
        public void DrawLoadConfirmOrCancelManager(SpriteBatch pointspritebatch) {
            // Drawn at the same horizontal lerp value the update checks, so it slides out in step
            // with the exit.
            this.backbutton.DrawButton(pointspritebatch, new Vector2(this.lerper.Value, 0), 1);
        }
    }
}
