/*
 * Slides the opponent-choice panel vertically on and off screen and reports which choice the
 * player made. A float lerp runs between -1024 and 0 and is copied into Offset, which the title
 * frame, the random, friend and nemesis buttons and the no-battles notice are all drawn and
 * hit-tested with. Each frame the owner calls UpdateOpponentPanelOverlay, which checks the back
 * button, the hardware back press and every panel button. The first click starts the exit slide
 * and sets one Picked flag. The update returns true once the panel has slid past -1000, after
 * which the owner reads the Picked flags or calls LerpBackOn to bring the panel back.
 */
using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Graphics;

using Spring.Comms;


using System.Collections.Generic;




namespace FendeMex.PVPRaid.OpponentPicker

{
    class OpponentPanelOverlay

    {

        public bool IsRandomOpponentPanel;

        

        PanelButton RandomOpponentpanelbuttons;

        /// <summary>
        /// Holds the nemesis slot buttons, and each button's list index is its slot number; the
        /// constructor creates exactly one, so 0 is the only slot.
        /// </summary>
        List<PanelButton > NemesisButtons ;

        PanelButton facebookpanelbuttons;

        /// <summary>
        /// Drives the vertical slide, and its Value becomes Offset.Y every update.
        /// </summary>
        SEngine.LerpHandler_Float lerper;

        public Vector2 Offset;

        OpponentPickerButtonManager backbtnmanager;
        TownMenu.MessageDisplay.MessageFrame messageframe;
        TownMenu.MessageDisplay.MessageButtonManager messagebuttonmanager;

        /// <summary>
        /// Set when the exit slide passes -1000.
        /// </summary>
        public bool IsOffScreen;

        public bool IsExiting;

        /// <summary>
        /// These flags record which choice started the current exit, and the owner reads them on
        /// the frames the update returns true.
        /// </summary>
        public bool PickedRandomOpponent;

        public bool PickedNemesis;

        /// <summary>
        /// Holds the slot index of the clicked nemesis button; with a single button this is 0.
        /// </summary>
        public int NemesisIndexSelected;

        public bool PickedBattleFriend;

        public bool PickedBack;

        /// <summary>
        /// Non-null only when friend battles were unavailable at construction, so the draw checks
        /// it for null.
        /// </summary>
        public NoPlayerBattlesLeft noplayerturnsleft;



        public OpponentPanelOverlay( Player player)

        {

            backbtnmanager = new OpponentPickerButtonManager();



            lerper = new SEngine.LerpHandler_Float();

            // Starts the panel 1024 units above its resting place and slides it down to 0.
            lerper.SetLerp(true, -1024, 0, 3);





            RandomOpponentpanelbuttons = new PanelButton( true , false , 0 , 0 , player );

            facebookpanelbuttons = new PanelButton(false, false, 0, 0, player);



            NemesisButtons = new List<PanelButton>();



            // Runs once, creating the single nemesis button with slot index 0.
            for (int i = 0; i < 1; i++)

            {

                PanelButton newb = new PanelButton(false , true , 1, i , player);

                NemesisButtons.Add(newb);

            }



            string message = "PICK BATTLE OPPONENT";



            messageframe = new TownMenu.MessageDisplay.MessageFrame(message);
            

            // Sets Offset now so that a draw before the first update uses the start position of
            // -1024.
            Offset = new Vector2(0, lerper.Value);





            // The remaining friend-battle count only counts as available when the getter also sets
            // wastracked to true. A count of zero or less, or an untracked value, takes the else
            // branch.
            bool wastracked = false;

            int localvaluee = player.playerpvpinfo.PvpStamVsFriendsRemain.GetvallidateValue(ref wastracked);



            if ((localvaluee > 0 && wastracked == true))

            {





            }

            else

            {





                // Adds the notice and greys out the friend button. The button is still updated and
                // can still be clicked, but the update rejects the click with the same count
                // check.
                noplayerturnsleft = new NoPlayerBattlesLeft();





                facebookpanelbuttons.SetAllColours( 0.4f, 0.4f, 0.4f);

                facebookpanelbuttons.SetAlpha(0.4f);

                facebookpanelbuttons.BlockText = true;



            }

        }









        /// <summary>
        /// Restarts the slide-in and clears IsExiting so that clicks start a new exit. It also
        /// brings the back button on and resets each nemesis button with its slot index. The Picked
        /// flags are left unchanged until the next exit.
        /// </summary>
        public void LerpBackOn(Player player)

        {

            lerper.SetLerp(true, -1024, 0, 3);

            this.IsExiting = false;

            this.backbtnmanager.LerpBackOn();

            for (int i = 0; i < NemesisButtons.Count; i++)

            {

                NemesisButtons[i].ResetNemesisButton(player , i);

            }

        }



        /// <summary>
        /// The four flags only stop the hardware back press from being taken here; the on-screen
        /// back button and the panel buttons still work while they are set.
        /// </summary>
        public bool UpdateOpponentPanelOverlay(Player player, float DeltaTime , bool socialhinttextIsActive , bool WaitingToPickFriend , bool WaitingToPickNemeses , bool WaitingForAnotherOpponentsArmy)

        {

            bool FinishedExit = false;



            this.lerper.UpdateLerpHandler(DeltaTime);



            // Offset is refreshed before any button updates, so this frame's hit tests use this
            // frame's slide position.
            Offset = new Vector2(0, lerper.Value);





            bool backcicked = this.backbtnmanager.UpdateOpponentPickerButtonManager(player , DeltaTime);

            
            // While a hint, the friend viewer or the army wait is up, the hardware back press is
            // left unconsumed for that screen to handle.
            if (!socialhinttextIsActive && !WaitingToPickFriend && !WaitingToPickNemeses && !WaitingForAnotherOpponentsArmy)
            {
                if (player.inputmap.BackTapped)
                {
                    backcicked = true;
                    player.inputmap.ConsumBackButton();
                }
            }



            // Every button is updated on every frame, even during the exit slide; clicks that
            // arrive while IsExiting is already true are ignored below.
            bool Randomcicked = RandomOpponentpanelbuttons.UpdatePanelButton( player, this.Offset);

            bool facebookcklicked = this.facebookpanelbuttons.UpdatePanelButton(player, Offset);

            if (facebookcklicked == true)

            {

                // Re-checks the count at click time, so when it is 0 or untracked the click is
                // dropped and the greyed button never selects a friend battle.
                bool wastracked = false;

                int localvaluee = player.playerpvpinfo.PvpStamVsFriendsRemain.GetvallidateValue(ref wastracked);

                if ((localvaluee > 0 && wastracked == true))

                {

                    

                }

                else

                {

                    facebookcklicked = false;



                }

            }



            // If several nemesis buttons report a click on the same frame, the last index wins.
            bool NemesisClicked = false;

            for (int i = 0; i < NemesisButtons.Count ; i++)

            {

                bool cicked = this.NemesisButtons[i].UpdatePanelButton(player, this.Offset);

                if (cicked == true)

                {

                    NemesisClicked = true;

                    this.NemesisIndexSelected = i;



                }



            }



            



            // Only the first click starts an exit, so the Picked flags cannot change while the
            // panel slides away.
            if ((NemesisClicked || facebookcklicked || Randomcicked || backcicked ) == true)

            {

                if (this.IsExiting == false)

                {

                    this.backbtnmanager.Exit();

                    IsExiting = true;



                    PickedRandomOpponent = false;

                    PickedNemesis = false;

                    PickedBattleFriend = false;



                    // When several clicks arrive on one frame, they are taken in this priority
                    // order: random, then friend, then nemesis, then back.
                    if (Randomcicked == true)

                    {

                        PickedRandomOpponent = true;

                    }

                    else if (facebookcklicked == true)

                    {

                        PickedBattleFriend = true;

                    }

                    else if (NemesisClicked == true)

                    {

                        PickedNemesis = true;

                    }

                    else if (backcicked == true)

                    {

                        this.PickedBack = true;

                    }



                    // Slides the panel back up to -1024.
                    lerper.SetLerp(false, 0, -1024, 3);



                }

            }









            // Once the slide is past the threshold, this returns true on every later frame until
            // LerpBackOn clears IsExiting, so the owner must guard against acting twice.
            if (IsExiting == true)

            {

                // The -1000 threshold ends the exit before the lerp reaches its -1024 end value;
                // for example, a value of -1010 already counts as off screen.
                if (lerper.Value < -1000)

                {

                    IsOffScreen = true;

                    FinishedExit = true;

                }



            }



            return FinishedExit;

        }







        /// <summary>
        /// Draws the title frame, then the random and friend buttons, then the notice over the
        /// friend button, then the nemesis buttons. The back button is drawn last with its own
        /// horizontal offset rather than Offset.
        /// </summary>
        public void DrawOpponentPanelOverlay(SpriteBatch pointspritebatch)

        {

            this.messageframe.DrawFrame(pointspritebatch, Offset);





            this.RandomOpponentpanelbuttons.DrawPanelButton(pointspritebatch, Offset);

            this.facebookpanelbuttons.DrawPanelButton(pointspritebatch, Offset);

            if (noplayerturnsleft != null)

            {

                // The notice is positioned from the friend button's location plus the slide
                // offset, so it moves with the panel.
                this.noplayerturnsleft.DrawNoPlayerTunrms(this.facebookpanelbuttons.vLocation + Offset , pointspritebatch);

            }



            for (int i = 0; i < NemesisButtons.Count ; i++)

            {

                this.NemesisButtons[i].DrawPanelButton(pointspritebatch, Offset);

            }

            this.backbtnmanager.DrawOpponentPickerButtonManager(pointspritebatch);

        }









    }

}
