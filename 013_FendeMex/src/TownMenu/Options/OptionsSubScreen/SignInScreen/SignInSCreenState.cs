/*
 * Sign-in screen tabs; MainScreen is 0 and the default.
 */
namespace FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen
{
    enum SignInSCreenState
    {
        MainScreen, FriendCode,ManageFriends,FaceBook, GPGS_GAmeCentre,EditName, Leaderboards,Achievements,
        ManageData,
        /// <summary>
        /// None is 9, one past ManageData at 8.
        /// </summary>
        None

    }
}
