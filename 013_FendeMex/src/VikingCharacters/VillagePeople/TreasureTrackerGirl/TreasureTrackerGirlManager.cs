/*
 * Runs a treasure tracker visit as a one-way state machine. After half a second she speaks an
 * intro. A tap on finished text grants a gacha reward and saves the player, and the
 * GachaRevealManager then plays until it reports complete. A closing line follows and stays until
 * another tap sets IsComplete. Each update checks the states in order, so a transition lets the
 * next stage run in the same frame. DoTextBox turns any tap or back press into finishing the text
 * first and confirming second.
 */
using FendeMex;
using FendeMex.Gashapon.GachaRevealScreen;
using FendeMex.VikingCharacters.VillagePeople.TreasureTrackerGirl.gs;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.VikingCharacters.VillagePeople.TreasureTrackerGirl
{
    class TreasureTrackerGirlManager
    {
        private TREASURESTATE displaystate;
        private TreasureTracker treassuretracker;
        /// <summary>
        /// Seconds waited in WaitingToStart, reset to 0 once the intro starts.
        /// </summary>
        private float Timer;
        public bool IsComplete;
        /// <summary>
        /// Null until the reward is granted; it is updated and drawn only in the GivingShit state.
        /// </summary>
        private GachaRevealManager gachareveal;
        #region constructor
        public TreasureTrackerGirlManager()
        {
            IsComplete = false;
            treassuretracker = new TreasureTracker();
            displaystate = TREASURESTATE.WaitingToStart;
        }
        #endregion
        #region methods
        public void UpdateTreasureTrackerGirlManager(float DeltaTime, Player player)
        {
            #region wait for delay, then speek most intro speech
            if (displaystate == TREASURESTATE.WaitingToStart)
            {
                Timer += DeltaTime;
                if (Timer > 0.5f)
                {
                    treassuretracker.SayThis(TreasureTrackerIntroText.GetIntroText(player), false);
                    displaystate = TREASURESTATE.ShowingIntroSpeech;
                    Timer = 0;
                }
            }
            #endregion
            #region allowing buying reveal
            if (displaystate == TREASURESTATE.ShowingIntroSpeech)
            {
                bool TouchedTextBox = DoTextBox(player);
                if (TouchedTextBox)
                {
                    // The reward comes from gst, which also raises MariaTreasureTaken. The
                    // check-in claim and the save happen straight away, before the reveal plays.
                    gst gaf = new gst(player);
                    displaystate = TREASURESTATE.GivingShit;
                    gachareveal = new GachaRevealManager(gaf.gc, player, true, 0, GachaLocation.Maria);
                    player.checkInSystem.ClaimTreasuerTracker();
                    player.SaveThisPlayer(false, false);
                }

            }
            #endregion
            #region waiting to see gacha results
            if (displaystate == TREASURESTATE.GivingShit)
            {
                bool Complete = gachareveal.UpdateGachaRevealManager(DeltaTime,player);
                if (Complete)
                {
                    displaystate = TREASURESTATE.ShowingPostText;
                    // Chosen after gst raised the count, so the closing line uses the new value:
                    // after a first visit it picks the case for 1.
                    treassuretracker.SayThis(TreasureTrackerIntroText.GetPostIntroText(player), false);
                }
 
            }
            #endregion
            #region showing post text

            if (displaystate == TREASURESTATE.ShowingPostText)
            {
                bool TouchedTextBox = DoTextBox(player);
                if (TouchedTextBox)
                {
                    displaystate = TREASURESTATE.Complete;
                    IsComplete = true;
                }

            }
            #endregion
            // Advances the text box every frame in any state; TreasureTracker skips it once she
            // stops talking.
            treassuretracker.UpdateTreasureTracker(DeltaTime);
        }


        public bool DoTextBox(Player player)
        {
            bool TouchedTextBox = false;
            // A tap in the first multi-touch slot (X of 0 or more) or a back press counts, and the
            // back press is consumed whenever this branch runs.
            if (player.player.touchinput.MultiTouchTapArray[0].X >= 0 || player.inputmap.BackTapped)
            {
                // The first tap finishes the typing. Only a tap on complete text returns true and
                // ends her speech.
                if (!treassuretracker.textbox.textbox.paragraph.ParagraphIsComplete)
                {
                    treassuretracker.textbox.textbox.paragraph.AutoCompleteParagraph();
                }
                else { TouchedTextBox = true; 
                treassuretracker.StopTalking();}
                player.inputmap.ConsumBackButton();

            }
            return TouchedTextBox;
        }
        public void DrawTreasureTrackerGirlManager(SpriteBatch pointspritebatch)
        {
            treassuretracker.DrawTreassureTracker(pointspritebatch);

        }
        public void PostDraw(SpriteBatch pointspritebatch)
        {
            treassuretracker.DrawTreassureTrackerTextBox(pointspritebatch);
            // The gacha reveal is drawn over the bubble, and only while it is playing.
            if (displaystate == TREASURESTATE.GivingShit)
            {
                gachareveal.DrawGachaRevealManager(pointspritebatch);
            }
        }
        #endregion
    }
}
