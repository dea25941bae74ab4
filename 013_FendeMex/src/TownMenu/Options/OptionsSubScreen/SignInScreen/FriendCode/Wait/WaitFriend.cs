/*
 * Overlay that runs a friend-code search and shows the outcome. StartHunting resets the static
 * result flags, then either reports a known friend at once or asks the friends list to query the
 * server. The statics are internal so other code can report a result by setting them and
 * WaitComplete. UpdateWaitFriend slides the overlay in, turns the flags into a WaitingText message
 * and applies a 5 second timeout. It slides back out after the player dismisses the message,
 * returning true on the frame it closes.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen.FriendCode.Wait
{
    class WaitFriend
    {
        /// <summary>
        /// These fields are static, so every instance reads the same result flags.
        /// </summary>
        static internal bool WaitComplete = false;
        static internal bool FriendDuplicate;
        static internal bool FriendAddedOK;
        static internal bool FriendAddError;
        static internal bool FriendDIDNOTEXIST;
        static internal string FriendName;

        public Vector2 Offset;
        SEngine.LerpHandler_Float lerper;

        public bool ScreenIsActive = false;

        float TimeOutTimer = 0;

        WaitingText waittext;

        public WaitFriend()
        {
            waittext = new WaitingText();
            ScreenIsActive = false;
            Offset = Vector2.Zero;
            lerper = new SEngine.LerpHandler_Float();
            // Starts at 0 with a target of 0, so the overlay stays parked until StartHunting.
            lerper.SetLerp(true, 0, 0, 3, false);
            ScreenIsActive = false;
        }

        /// <summary>
        /// Set when the code belongs to a listed friend with more than one social entry and a
        /// non-empty display name; in that case no server request is made.
        /// </summary>
        bool ThisCodeWasAlreadyInTheFriendsList= false;
        string ExistinCodeFriendName;

        public void StartHunting(string userCode, Player player)
        {
            // Exiting must be cleared here; otherwise the exit branch in UpdateWaitFriend would
            // close a new search straight away.
            Exiting = false;

            ScreenIsActive = true;
            WaitComplete = false;
            FriendDuplicate = false;
            FriendAddedOK = false;
            FriendAddError = false;
            FriendDIDNOTEXIST = false;

            FriendName = "";
            TimeOutTimer = 0;

            waittext.SetSearching();

            ThisCodeWasAlreadyInTheFriendsList = false;

            int indexOfTheFriendWithThisCode = player.friendslist.FindIndexOfThisFrindCode(userCode);

            if(indexOfTheFriendWithThisCode > -1)
            {
                // More than one social entry is required, so a friend with a single entry still
                // triggers a server lookup.
                if (player.friendslist.friends[indexOfTheFriendWithThisCode].socials.Count > 1)
                {
                    ThisCodeWasAlreadyInTheFriendsList = true;
                    ExistinCodeFriendName = player.friendslist.friends[indexOfTheFriendWithThisCode].CurrentDisplayName;

                    if (string.IsNullOrEmpty(ExistinCodeFriendName))
                    {
                        ThisCodeWasAlreadyInTheFriendsList = false;
                    }
                }
            }

            if (!ThisCodeWasAlreadyInTheFriendsList)
            {
                player.friendslist.TryToGetFriendFromServerWithFriendCode(player, userCode);
            }
            else
            {
                waittext.SetAlreadyExistingFriend(ExistinCodeFriendName);
            }
             

            // The lerp slides from 0 toward -1024, and the draw adds 1024. The message therefore
            // moves from off-screen right to the centre, while the main panel leaves to the left.
            lerper.SetLerp(true, 0, -1024, 3, false);
            Offset = new Vector2(0, 0);
        }

        bool Exiting = false;

        public bool UpdateWaitFriend(Player player, float DeltaTime)
        {
            bool Returner = false;


            lerper.UpdateLerpHandler(DeltaTime);
            Offset = new Vector2(lerper.Value, 0);
            // Clamped so the main panel never shifts right while the lerp heads to 100 on exit.
            if (Offset.X > 0)
            {
                Offset.X = 0;
            }


            if (WaitComplete)
            {
                // WaitComplete is cleared at once so each reported result is applied only once.
                WaitComplete = false;


                if (FriendAddError)
                {
                    if (FriendDIDNOTEXIST)
                    {
                        waittext.StopWaiting(CodeResult.UserDidntExist, null);
                    }
                    else
                    {
                        waittext.StopWaiting(CodeResult.UnknownError, null);
                    }
                }
                else
                {
                    if (FriendDuplicate)
                    {
                        waittext.StopWaiting(CodeResult.FriendWasDuplicate, FriendName);
                    }
                    else
                    {
                        waittext.StopWaiting(CodeResult.FriendAddedOK, FriendName);
                    }
                }
                
                

            }

            // TimeOutTimer stops growing once it reaches 5 seconds, so StopWaiting(TimeOut) is
            // sent once per search. WaitingText acts on it only while still waiting, so a result
            // that arrived first is kept.
            if (!WaitComplete)
            {
                if (TimeOutTimer < 5)
                {
                    TimeOutTimer += DeltaTime;

                    if (TimeOutTimer >= 5)
                    {
                        waittext.StopWaiting(CodeResult.TimeOut, null);
                    }
                }
            }


            if (waittext.UpdateWaitingText(DeltaTime, player))
            {
                if (!Exiting)
                {
                    Exiting = true;
                    // A target of 100 reverses the slide: the main panel comes back and the
                    // overlay moves off to the right.
                    lerper.SetLerp(false, 0, 100, 3, false);
                    waittext.StartExit();
                }

            }



            if (Exiting)
            {
                // If the target is still negative, as set for the slide-in, it is replaced by the
                // exit target.
                if (lerper.TargetValue < 0)
                {
                    lerper.SetLerp(false, 0, 100, 3, false);
                }

                // The overlay closes once the lerp passes 0, with the main panel back in place.
                // Clearing ScreenIsActive hands input back to the friend-code view.
                if (lerper.Value > 0)
                {
                    ScreenIsActive = false;
                    Returner = true;
                }
            }


            return Returner;
        }



        public void DrawWaitFriend(SpriteBatch pointspritebatch)
        {
            if (ScreenIsActive)
            {
                // This local Offset shadows the field; adding 1024 means a lerp value of -1024
                // centres the overlay.
                Vector2 Offset = new Vector2(lerper.Value + 1024, 0);

                waittext.DrawWaitingText(Offset, pointspritebatch);
            }
            
        }

    }
}
