/*
 * Runs the rate-the-game conversation with the pier guy. A tap first completes the line being
 * typed. The next tap fetches the following line from RateOurGamesSpeech, opening the rating panel
 * when the script asks for it. While the panel is open, taps do not advance the speech; the panel
 * closing brings the next line instead. A tap after the last line ends the tutorial and silences
 * the pier guy. Every update empties the touch input afterwards, so later code in the frame sees
 * no taps.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Input;
using FendeMex.GenericUI;
using FendeMex.VikingCharacters.VillagePeople.PierGuy;
using FendeMex.TownMenu.ShortCuts;
using FendeMex.TutorialSystem.TownMenuTutorial;
using FendeMex.TownMenu;


namespace FendeMex.TownMenu.Pier.RateOurGame
{
    class RateOurGameManager
    {

        RateOurGamePanel ratepanel;
        bool PanelActive;
        int TextIndex;// 0 hi , 1 rate , 2 over
        RateOurGamesSpeech speechman;



        /// <summary>
        /// Set through GetNextString when the final line is fetched. After that DoText does
        /// nothing, and the next tap ends the tutorial.
        /// </summary>
        bool IsLastString;

        public RateOurGameManager()
        {
            ratepanel = new RateOurGamePanel();
            PanelActive = false;
            speechman = new RateOurGamesSpeech();
            // Menu dragging is blocked from the moment this flow is created.
            MenuPositionHandler.BlockMenuDrag = true;
            IsLastString = false;
        }
        public void UpdateRateOurGameManager(float DeltaTime, Player player, PierGuy pierguy)
        {

            // A negative X in the first tap slot means no tap this frame.
            if (player.player.touchinput.MultiTouchTapArray[0].X >= 0)
            {

                if (!pierguy.PierGuymanz.personalTextBox.textbox.paragraph.ParagraphIsComplete)
                {
                    pierguy.PierGuymanz.personalTextBox.textbox.AutoCompleteParagraph();
                }
                else
                {

                    if (IsLastString)
                    {
                        TownTutorialManager.DeactivateTutorial();
                        pierguy.KillSpeech();
                    }
                    else
                    {
                        if (!PanelActive)
                        {
                            DoText(pierguy);
                        }
                    }
                }
            }

            if (PanelActive)
            {
                // Returns true once the panel's exit slide is nearly done. That brings on the next
                // line and hides the panel.
                bool Reutrnspanel = ratepanel.UpdateRateOurGamePanel(DeltaTime, player);

                if (Reutrnspanel)
                {
                    DoText(pierguy);
                    PanelActive = false;
                }
            }

            player.player.touchinput.EmptyTouchInput();
        }
        void DoText(PierGuy pierguy)
        {
            if (!IsLastString)
            {
                bool BrConIngpanelON;
                string SpeechText = speechman.GetNextString(ref TextIndex, out BrConIngpanelON, out IsLastString);

                pierguy.PierGuymanz.SayThis(AssetContainer.RevisedPixelFont, PixelCharacter.Speech.SpeechDirection.Automatic, AssetContainer.TextBoxTextSize, SpeechText, "XXXXXXXXXXXXXXXXXXXXXXXXXXXXX");
                if (BrConIngpanelON)
                {
                    PanelActive = true;
                }
            }
        }

        public void DrawRateOurGameManager(SpriteBatch pointspritebatch)
        {
if (PanelActive)
{
   ratepanel.DrawRateOurGamePanel(pointspritebatch);
}

        }
    }
}
