/*
 * Options button kinds, numbered by position.
 */
namespace FendeMex.TownMenu.Options.owls
{
    enum OwlButtonType
    {
        Credits, Selvanex, SoundOptions, CloudSave,Facebook,Support, Leaderboards,Achievements, SkipToTownFromValhalla,
        /// <summary>
        /// Count is 9; None (10) and SignInScreen_New (11) fall outside the range 0 to 8.
        /// </summary>
        Count,None, SignInScreen_New
    }
}
