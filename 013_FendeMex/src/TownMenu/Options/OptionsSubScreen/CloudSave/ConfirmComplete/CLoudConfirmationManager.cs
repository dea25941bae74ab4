/*
 * Confirmation screen shown after a cloud-save step. CompareLoadSetUp and SaveComplete each set
 * their own localized text in the valkyrie box, and any other state leaves the box as it was. An
 * OK button slides in from 512. A tap or back press, taken once the slide is below 10, starts a
 * slide back out. StartedExit is true on that frame, and Update returns true once the slide passes
 * 470.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.Game.Tutorial;
using FendeMex.GenericUI;
using Localization = SEngine.Localization;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.CloudSave.ConfirmComplete {
    class CLoudConfirmationManager {

        LerpHandler_Float lerper;

        UITextButton OKButton;

        /// <summary>
        /// Stored by each update so that Draw places the button where the last hit test was done.
        /// </summary>
        Vector2 Offset;

        bool Exiting;

        public CLoudConfirmationManager(ValkyrieWithTextBox valkyriewithtextbox, CloudSaveState cloudsavestate) {

            OKButton = ButtonGetter.GetOKButton();

            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 512, 0, 3, false);

            Exiting = false;

            if (cloudsavestate == CloudSaveState.CompareLoadSetUp) {
                valkyriewithtextbox.SetTargetAndText(
                    SEngine.Localization.Localization.GetText(1753),
                    PixelCharacter.Speech.SpeechDirection.BelowLookingDown,
                    new Vector2(100, 0), new Vector2(100, 200));
            }
            else if (cloudsavestate == CloudSaveState.SaveComplete) {
                valkyriewithtextbox.SetTargetAndText(
                    SEngine.Localization.Localization.GetText(1754),
                    PixelCharacter.Speech.SpeechDirection.BelowLookingDown,
                    new Vector2(100, 0), new Vector2(100, 200));
            }



        }

        public bool UpdateCLoudConfirmationManager(float DeltaTime, Player player, out bool StartedExit) {
            StartedExit = false;
            bool EndScreenNow = false;
            this.lerper.UpdateLerpHandler(DeltaTime);

            Offset = new Vector2(lerper.Value, 0);

            // Exiting stops a second press from restarting the exit slide.
            if (Offset.X < 10f && !Exiting) {
                bool ButtonClicked = OKButton.IsClicked(player.player.touchinput, Offset, 0, 0, false);

                if (player.inputmap.BackTapped) {
                    ButtonClicked = true;
                    // The back press is consumed so no other screen acts on it in the same frame.
                    player.inputmap.ConsumBackButton();
                }

                if (ButtonClicked) {
                    StartedExit = true;
                    Exiting = true;
                    this.lerper.SetLerp(false, 0, 512, 3, false);
                }
            }

            // Ends at 470, shortly before the slide reaches its 512 end value.
            if(Exiting && lerper.Value > 470) {
                EndScreenNow = true;
            }



            return EndScreenNow;
        }

        public void DRawCLoudConfirmationManager(SpriteBatch pointspritebatch) {
            this.OKButton.DrawButton(pointspritebatch, Offset, 1);
        }
    }
}
