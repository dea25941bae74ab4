/*
 * Waits for a FaceBook sign-in to resolve and reports the outcome once. The constructor marks the
 * manager as waiting and then starts the sign-in through the FaceBook handler. Each update polls
 * the handler's shared static status and the player's social manager. On success it either flags a
 * UID conflict, or records the FaceBook identity and saves the player. The handler status is reset
 * to None after any outcome, so a later sign-in does not read a stale result.
 */
using Spring.Comms;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex.SelvanexSignIn
{
    class FacebookWaitingManager
    {
        /// <summary>
        /// Cleared once an outcome is reported, so each result is reported only once.
        /// </summary>
        bool WaitingForSignInResult;
        float TimeOut;
        FaceBookStatus facebookstatuswaitingforresult;
        public FacebookWaitingManager(Player player)
        {
            facebookstatuswaitingforresult = FaceBookStatus.None;
            // This is called before the handler call, so the waiting state is already set when the
            // sign-in starts.
            this.SignIn();
            VikingFacebookHandler.TryToSignInToFaceBook(player);

        }

        public void UpdateFacebookWaitingManager(float DeltaTime,out bool SignInFailed,out bool SignInWasVictory,out bool SignInConflict,Player player)
        {
            // All three outputs are reset on every call, so a true value lasts exactly one update.
            SignInFailed = false;
            SignInWasVictory = false;
            SignInConflict = false;

            if (WaitingForSignInResult)
            {
                if(facebookstatuswaitingforresult == FaceBookStatus.WaitingForSginInResponse)
                {
                    // The social manager's result is handed on once its sign-in is no longer pending.
                    if (VikingFacebookHandler.facebookstatus == FaceBookStatus.WaitingForSginInResponse && !player.socialmanager.SigningInTofacebook_TempVariable)
                    {
                        if (player.socialmanager.signinstate == BrasaVel.SocialSignInStateAndeErrors.SignInSuccess)
                        {
                            VikingFacebookHandler.AfterSignInGetDertails(player);
                        }
                        else
                        {
                            VikingFacebookHandler.CancelOrFailSignInToFaceBook();
                        }
                    }
                    // This check runs in the same call as the block above. If the handler changes
                    // its status synchronously, the outcome is reported in the same frame.
                    if (VikingFacebookHandler.facebookstatus == FaceBookStatus.CancelledOrFailedToSignIn || VikingFacebookHandler.facebookstatus == FaceBookStatus.FailedToGetDetailsFromFacebook)
                    {
                        SignInFailed = true;
                        WaitingForSignInResult = false;
                        VikingFacebookHandler.facebookstatus = FaceBookStatus.None;
                    }
                    else if (VikingFacebookHandler.facebookstatus == FaceBookStatus.GotDetailsFromFacebook)
                    {
                        // SignInWasVictory stays true even on a conflict. Callers must check
                        // SignInConflict as well.
                        SignInWasVictory = true;
                        WaitingForSignInResult = false;
                        VikingFacebookHandler.facebookstatus = FaceBookStatus.None;
                        bool HasValue;
                        string UidAlreadyForFaceBook = player.socialData.GetThisUID(SocialType.FaceBook, out HasValue);
                        // Example: the save holds FaceBook UID "A" and the handler returns "B", so
                        // this is a conflict and nothing is saved. If the save has no FaceBook UID
                        // (HasValue false), or already holds "B", the new identity is stored
                        // instead.
                        if (HasValue && UidAlreadyForFaceBook != VikingFacebookHandler.Player_UID)
                        {
                            SignInConflict = true;

                        }
                        else
                        {
                            player.annalyicsSaveFlags.SignedInToFaceBook();
                            player.socialData.SignInWithNewOrExistingID(VikingFacebookHandler.UserDisplayName, SocialType.FaceBook, VikingFacebookHandler.Player_UID);
                            // The save runs after the analytics flag and the social data are both
                            // updated, so both are persisted together.
                            player.SaveThisPlayer(false, false);

                        }

                    }
                }
            }
        }
        public void SignIn()
        {
            WaitingForSignInResult = true;
            facebookstatuswaitingforresult = FaceBookStatus.WaitingForSginInResponse;
        }
    }
}
