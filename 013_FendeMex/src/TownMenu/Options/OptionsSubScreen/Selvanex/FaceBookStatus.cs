/*
 * Stages and outcomes of a social sign-in and friend selection.
 */
namespace FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex
{
    enum FaceBookStatus
    {
        /// <summary>
        /// None is 0, so an unset status reads as None.
        /// </summary>
        None, WaitingForSginInResponse, SignInSuccessGettingDeatails, CancelledOrFailedToSignIn, GotDetailsFromFacebook, FailedToGetDetailsFromFacebook,
        /// <summary>
        /// The three selection outcomes are 8, 9 and 10.
        /// </summary>
        SelectingFriendsForBattle, FailedTopSelectFriendsForBattleAsNotSignedIn, FriendsWereSelectd, NoFriendsWereSelected_UserCancelled, NoFriendsWereSelected_UserCancelled_PossibleError

    }
}
