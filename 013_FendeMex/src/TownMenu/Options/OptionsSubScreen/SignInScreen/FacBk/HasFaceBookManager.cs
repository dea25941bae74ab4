/*
 * Screen for a player already signed in to Facebook: a message with back handling and a button
 * that opens a friend picker. While the picker is closed, the message screen updates, and buttons
 * are hit-tested only once the screen has fully settled. Pressing the friends button builds a new
 * sign-in state machine starting at the friend-picker setup state. That machine then takes over
 * update and draw until it reports it has exited.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using Spring.Comms;

using SEngine;
using SEngine.Localization;
using FendeMex.GenericUI;
using FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex.StateMachine_SignInFlow.FaceBookSignin;
using FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex.StateMachine_SignInFlow;



namespace FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen.FacBk
{
    class HasFaceBookManager
    {
        MessageOnlySubScreen messagescreen;

        UITextButton ViewFriends;
        UITextButton ShareButton;

        StateMachineForSignInFlow signinanager;

        bool FriendPickerActive = false;
        bool SharActive = false;

        public HasFaceBookManager ()
        {
            string MessageToUse = Localization.GetText(1681);

            messagescreen = new MessageOnlySubScreen(MessageToUse);




            ViewFriends = new UITextButton(Localization.GetText(1682),0.66666f);
            ViewFriends.vLocation = new Vector2(874, 675);

            ShareButton = new UITextButton("POST TO WALL", 0.66666f);
            ShareButton.vLocation = new Vector2(512, 675);

            FriendPickerActive = false;
            SharActive = false;
        }

        




        public bool UpdateHasFaceBookManager(float DeltaTime, Vector2 LateralOffset, Player player)
        {
            bool Returner = false;

            if (!FriendPickerActive)
            {
                Returner = messagescreen.UpdateMessageOnlySubScreen(DeltaTime, LateralOffset, player);

                // Input is taken only when the screen is not sliding sideways and the back
                // handler's lerp sits at 0, so a tap during a transition does nothing.
                if(LateralOffset.X == 0 && messagescreen.backbuttonhandler.lerper.Value == 0)
                {
                    bool FriendsPressed = ViewFriends.IsClicked(player.player.touchinput, LateralOffset, 10, 10);

                    if (FriendsPressed)
                    {
                        // A fresh state machine is built on each press, so every opening of the
                        // picker starts from the setup state.
                        signinanager = new StateMachineForSignInFlow(SelvanexSignInState.LaunchFreidnPickerSetUp);
                        FriendPickerActive = true;
                    }



                    bool ShareIsPressed = ShareButton.IsClicked(player.player.touchinput, LateralOffset, 10, 10);

                    if (ShareIsPressed)
                    {
                        if (FlagSettings.BlockPostToWall)
                        {

                        }
                        else
                        {

                        }
                    }


                }





            }

            if (FriendPickerActive)
            {
                // The state machine's out value is not used here; only its return value ends the
                // picker.
                bool IGNORE = false;

                bool FriendPickerExited = signinanager.UpdateStateMachineForSignInFlow(DeltaTime, player, out IGNORE);

                if (FriendPickerExited)
                {
                    // Clearing the flag returns to the message screen on the next frame. The old
                    // state machine stays in place until the next press replaces it.
                    FriendPickerActive = false;
                }


            }





            // Returner is only ever set from the message screen's update, so leaving this screen
            // depends on that screen's back handling.
            return Returner;
        }

        public void DrawHasFaceBookManager(SpriteBatch pointspritebatch, Vector2 LateralOffset)
        {
            if (!FriendPickerActive)
            {
                messagescreen.DrawMessageOnlySubScreen(pointspritebatch);
                // The button is shifted down by the back handler's lerp value, so it moves with
                // the message screen's transition.
                ViewFriends.DrawButton(pointspritebatch, new Vector2(0, messagescreen.backbuttonhandler.lerper.Value));
            }

            if (SharActive)
            {
                if (FlagSettings.BlockPostToWall)
                {

                }
                else
                {
                    ShareButton.DrawButton(pointspritebatch, new Vector2(0, messagescreen.backbuttonhandler.lerper.Value));
                }
            }


            if (FriendPickerActive)
            {
                // LateralOffset is passed through so the picker slides with the rest of the
                // sub-screen.
                signinanager.DrawStateMachineForSignInFlow(pointspritebatch, false, LateralOffset);
            }
        }

    }
}
