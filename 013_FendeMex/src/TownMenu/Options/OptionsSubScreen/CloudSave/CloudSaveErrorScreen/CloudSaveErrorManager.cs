/*
 * Cloud-save error screen. The constructor picks a localized message from the static errortype,
 * which must be set before construction, and shows it in the valkyrie text box. An OK button
 * slides in horizontally from 512. Once it is nearly in place, a tap or back press starts a slide
 * back towards 512. Update returns true once the slide passes 400.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.Game.Tutorial;
using FendeMex.GenericUI;
using FendeMex.Network;
using Localization = SEngine.Localization;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.CloudSave.CloudSaveErrorScreen {
    class CloudSaveErrorManager {

        /// <summary>
        /// Read only in the constructor, so it must be set before this manager is created.
        /// stateerrororiginatedfrom is not read in this class.
        /// </summary>
        internal static ServerRequestErrorType errortype;
        internal static CloudSaveState stateerrororiginatedfrom;

        UITextButton OKButton;

        LerpHandler_Float lerper;

        bool Exiting;
        public CloudSaveErrorManager(CloudSaveState cloudsavestate, ValkyrieWithTextBox valkyrie) {

            OKButton = ButtonGetter.GetOKButton();

            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 512, 0, 3, false);

            Exiting = false;

            // Text id 1755 stays as the message for any error type that has no case below.
            string text = SEngine.Localization.Localization.GetText(1755);

            switch (errortype) {
                case ServerRequestErrorType.ServerTimeOut:
                    text = SEngine.Localization.Localization.GetText(1756);
                    break;
                case ServerRequestErrorType.NoInternet:
                    text = SEngine.Localization.Localization.GetText(1757);
                    break;
                case ServerRequestErrorType.NoCloudSaveWasFoundToDownload:
                    text = SEngine.Localization.Localization.GetText(1758);
                    break;
                case ServerRequestErrorType.LocalGamesideTimeOut:
                    text = SEngine.Localization.Localization.GetText(1759);
                    break;
            }




            valkyrie.SetTargetAndText(text, PixelCharacter.Speech.SpeechDirection.BelowLookingDown,
                new Vector2(100, 0), new Vector2(300, 250));
        }

        public bool UpdateCloudSaveErrorManager(Player player, float DeltaTime) {
            bool EndScreenNow = false;
            lerper.UpdateLerpHandler(DeltaTime);
            // The OK button takes input once the slide is below 10, so it can be pressed just
            // before it fully settles. Exiting blocks a second press.
            if (!Exiting && lerper.Value < 10) {
                Vector2 Offset = new Vector2(lerper.Value, 0);
                bool ButtonClicked = OKButton.IsClicked(player.player.touchinput, Offset, 0, 0,false);


                if (player.inputmap.BackTapped) {
                    player.inputmap.ConsumBackButton();
                    ButtonClicked = true;
                }


                if (ButtonClicked) {
                    // This slide takes the button back out towards 512, where it started.
                    lerper.SetLerp(true, 0, 512, 3, false);
                    Exiting = true;
                }
            }

            if(Exiting) {
                // Ends at 400, before the slide reaches 512.
                if(lerper.Value > 400) {
                    EndScreenNow = true;
                }
            }

            return EndScreenNow;
        }

        public void DrawCloudSaveErrorManager(SpriteBatch pointspritebatch) {
            // Drawn at the same lerp offset that the hit test uses, so the tap area matches what
            // is on screen.
            this.OKButton.DrawButton(pointspritebatch, new Vector2(this.lerper.Value, 0), 1);
        }
    }
}
