/*
 * Kinds of detected cheat; the zero default is None.
 */
namespace FendeMex
{
    internal enum CheatType
    {
        None,
        OverLevelledHero,
        ClickedUseHackSilver_WhenTheyDidntHaveEnough,
        DailyRewardHack,
    }

}
