/*
 * Outcomes of adding a friend by code; Count is 5.
 */
namespace FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen.FriendCode.Wait
{
    enum CodeResult
    {
        FriendAddedOK, FriendWasDuplicate, TimeOut,UnknownError,UserDidntExist,Count
    }
}
