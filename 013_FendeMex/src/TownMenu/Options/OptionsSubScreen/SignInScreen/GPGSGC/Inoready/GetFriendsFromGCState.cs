/*
 * Three friend gathering phases; WaitingForPlayerInput is 0 and the default.
 */
namespace FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen.GPGSGC.Inoready
{
    enum GetFriendsFromGCState
    {
        WaitingForPlayerInput, WaitingToGatherFriends, WaitingToRegisterFreindsWIthSelvanex
    }
}
