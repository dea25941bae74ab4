/*
 * Asks the player to confirm a cloud load or save. The confirm button's label and the valkyrie
 * text depend on whether the state is ConfirmSave or ConfirmLoad. Both buttons start at -1024: the
 * confirm button slides vertically and the back button horizontally. The first click writes
 * CloudSaveManager.nextcloudsavestate. Confirm moves to WaitingForLoad or WaitingForSave, and back
 * moves to SelectSaveOrLoad.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelCharacter.Speech;
using SEngine;
using SEngine.Localization;
using FendeMex.Game.Tutorial;
using FendeMex.GenericUI;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.CloudSave.ConfirmLoadOrSave {
    class ConfirmLoadOrSaveManager {

        LerpHandler_Float lerper;

        UITextButton BackButton;
        UITextButton ConfirmButton;

        bool Exiting;

        /// <summary>
        /// Kept from the constructor so the update can choose which waiting state a confirm leads
        /// to.
        /// </summary>
        CloudSaveState currentcloudsavestate;

        public ConfirmLoadOrSaveManager(CloudSaveState cloudsavestate, ValkyrieWithTextBox valkyrie) {

            this.currentcloudsavestate = cloudsavestate;

            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, -1024, 0, 3, false);
             this.BackButton = ButtonGetter.GetBackButton();

            // Id 1749 is the label for ConfirmSave and any other state; only ConfirmLoad replaces
            // it with 1751.
            string text = Localization.GetText(1749);


            if (cloudsavestate == CloudSaveState.ConfirmSave) {
                valkyrie.SetTargetAndText(Localization.GetText(1750), SpeechDirection.BelowLookingDown,
                    new Vector2(100, 0), new Vector2(200, 230));
            }
            else if (cloudsavestate == CloudSaveState.ConfirmLoad) {
                text = Localization.GetText(1751);
                valkyrie.SetTargetAndText(Localization.GetText(1752), SpeechDirection.BelowLookingDown,
                   new Vector2(100, 0), new Vector2(210, 200));
            }

            this.ConfirmButton = new UITextButton(text, 0.6666f);
            // The confirm button is placed here, and its lerp offset is added on the Y axis when
            // it is hit-tested and drawn.
            this.ConfirmButton.vLocation = new Vector2(512, 430);
        }

        public bool UpdateConfirmLoadOrSaveManager(float DeltaTime, Player player) {
            bool Ended = false;

            lerper.UpdateLerpHandler(DeltaTime);

            // The two buttons use different offset axes, matching Draw, so each hit test follows
            // where that button appears.
            bool ConfirmClicked = ConfirmButton.IsClicked(player.player.touchinput, new Vector2(0, lerper.Value), 0, 0,false);
            bool BackClicked = BackButton.IsClicked(player.player.touchinput, new Vector2(lerper.Value, 0), 0, 0,false);

            // A hardware back press counts only once the slide has reached 0.
            if (player.inputmap.BackTapped && lerper.Value == 0) {
                BackClicked = true;
                player.inputmap.ConsumBackButton();
            }

            // The Exiting guard means only the first click sets the next state and starts the exit
            // slide.
            if (!Exiting && (BackClicked || ConfirmClicked)) {
                lerper.SetLerp(false, 0, -1024, 3, false);
                Exiting = true;
                if (ConfirmClicked) {
                    // A confirm click in a state other than these two leaves nextcloudsavestate
                    // unchanged.
                    if (currentcloudsavestate == CloudSaveState.ConfirmLoad) {
                        CloudSaveManager.nextcloudsavestate = CloudSaveState.WaitingForLoad;
                    }
                    else if (currentcloudsavestate == CloudSaveState.ConfirmSave) {
                        CloudSaveManager.nextcloudsavestate = CloudSaveState.WaitingForSave;
                    }
                }
                else {
                    // The back button and the hardware back press both return to the save-or-load
                    // choice.
                    CloudSaveManager.nextcloudsavestate = CloudSaveState.SelectSaveOrLoad;
                }
            }

            if (Exiting) {
                if (lerper.Value < 1000) {
                    Ended = true;
                }
            }

            return Ended;
        }

        /// <summary>
        /// Offsets match the hit tests in the update: Y for the confirm button, X for the back
        /// button.
        /// </summary>
        public void DRawConfirmLoadOrSaveManager(SpriteBatch pointspritebatch) {
            ConfirmButton.DrawButton(pointspritebatch, new Vector2(0, lerper.Value),1);
            BackButton.DrawButton(pointspritebatch, new Vector2(lerper.Value, 0), 1);
        }
    }
}
