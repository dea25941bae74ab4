/*
 * Holds two static tutorial settings: the hero forced on the player, and a land-battle flag that
 * is off by default.
 */
using FendeMex.HeroInfo;

namespace FendeMex.Economy
{
    class TutorialForcedItems
    {

        internal static HEROTYPE heroToBeForcedOnPlayer = HEROTYPE.SweynForkbeard;

        internal static bool SpecialFlagForTutorial_LandBattle_BlockChains = false;

    }
}
