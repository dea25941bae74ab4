/*
 * Turns a character's speech bubble into one tappable button at a time. SetUpNewButton records the
 * button type, label and bubble direction and sets a pending flag. UpdateButton waits until the
 * character reaches its target X, then has it speak the label and tints the bubble green. From
 * then on it returns the button type on any frame the bubble is tapped, and None otherwise.
 * SetAsNonButton stops the waiting and resets the text colour, and DrawButtonEtras draws the
 * optional tap hint.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelCharacter;
using PixelCharacter.Speech;
using FendeMex.TutorialSystem.TownMenuTutorial;
using SEngine.Input;
using FendeMex.VikingCharacters.VillagePeople;

namespace FendeMex.TownMenu.TextBoxBuutons
{
    class TextBoxButtonManager //This on handles one button at a time. 
    {
        public ButtonType CurrentlyActivebuttontype;
        public bool IsWaitingForInput;
        /// <summary>
        /// Kept between calls, so a Done button, or one set up with ResetDirection false, reuses
        /// the direction left by the previous button.
        /// </summary>
        SpeechDirection speechdirection;
        /// <summary>
        /// Replaced only by setups that ask for a hint; TapperActive decides whether it is drawn.
        /// </summary>
        TapReminder tapreminder;
        public bool TapperActive;
        SpeechDirection directionfortext;

        public bool WaitingToActivateText;
        string TextToSay;

        public void SetUpNewButton(Character character, ButtonType buttontype, bool OnLeft = false, bool AddTapReminder = false, bool ResetDirection = true)
        {
            // Cleared first so that a button set up without a hint does not draw the previous one.
            TapperActive = false;
            if (AddTapReminder == true)
            {
                TapperActive = true;
                tapreminder = new TapReminder();
            }

            CurrentlyActivebuttontype = buttontype;

            // None closes the character's text box and stops listening for taps instead of showing
            // a button.
            if (buttontype == ButtonType.None)
            {
                character.StopTalkingAndCloseTextBox(true);
                IsWaitingForInput = false;
            }
            else
            {
                SpeechDirection dirtouse = speechdirection;

                if (buttontype == ButtonType.Done)
                {

                }
                else
                {
                    if (ResetDirection == true)
                    {
                        speechdirection = SpeechDirection.Right;
                        // OnLeft takes effect only outside the Pier state, where the bubble stays
                        // on the right.
                        if (OnLeft == true && menuStateManager.menustate != MenuState.Pier)
                        {
                            speechdirection = SpeechDirection.Left;
                        }

                        dirtouse = speechdirection;
                    }
                }

                WaitingToActivateText = true;
                TextToSay = ButtonNames.GetButtonText(buttontype);
                directionfortext = dirtouse;

                // In the town hub, the text direction depends only on whether the pet shop
                // shortcut was tapped; the stored speechdirection is left unchanged.
                if (menuStateManager.menustate == MenuState.TownHub || menuStateManager.menustate == MenuState.TownHubSetUp)
                {
                    if (ShortCuts.ShortCutmanager.TappedPetSHop == true)
                    {
                        directionfortext = SpeechDirection.Right;
                    }
                    else
                    {
                        directionfortext = SpeechDirection.Left;
                    }
                }
            }
        }

        public void SetAsNonButton(Character character)
        {
            IsWaitingForInput = false;
            CurrentlyActivebuttontype = ButtonType.None;

            if (character.personalTextBox != null)
            {
                character.personalTextBox.textbox.paragraph.textframe.SetAllColours(1f, 1f, 1f);
            }

            if (TapperActive == true)
            {
                // Hides the hint without discarding it.
                tapreminder.bActive = false;
            }
        }

        public ButtonType UpdateButton(TouchInput touchinput, Character character, float DeltaTime)
        {
            if(WaitingToActivateText == true)
            {
                // The text appears only once the character stands exactly at its target X, so a
                // character that is still moving shows no button yet.
                if (character.vLocation.X == character.TargetLocation.X)
                {
                    WaitingToActivateText = false;
                    character.SayThis(AssetContainer.RevisedPixelFont, directionfortext, AssetContainer.TextBoxTextSize, TextToSay, "XXXXXXXXXXXXXXXXXXXXX", 1f);

                    character.personalTextBox.textbox.paragraph.textframe.SetAlpha(false, 0f, VillagePeopleData.TextBoxAlpha, VillagePeopleData.TextBoxAlpha);
                    IsWaitingForInput = true;
                    character.SetSpeechBubbleColour(new Color(0.2f, 0.7f, 0.2f));
                }
            }
            ButtonType result = ButtonType.None;
            if (IsWaitingForInput)
            {
                if (tapreminder != null)
                {
                    tapreminder.UpdateTapReminder(DeltaTime, character);
                }

                // Pulses the text colour each frame while the button waits for input;
                // SetAsNonButton sets it back to white.
                character.personalTextBox.textbox.paragraph.textframe.ColourCycle(0.5f, 1f, 1f, 1f, 0.5f, 1f, 0.2f);
                if (character.WasSpeechBubbleTapped(touchinput, 100, 100))
                {
                    // Reports the type on every tap frame and stays armed, so the caller must set
                    // up another button or clear this one to stop further results.
                    result = CurrentlyActivebuttontype;
                }
            }
            return result;
        }

        
        public void DrawButtonEtras(SpriteBatch pointspritebatch)
        {
            if (TapperActive == true)
            {
                tapreminder.DrawTapReminder(pointspritebatch);
            }
        }

    }
}
