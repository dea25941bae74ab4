/*
 * Names the steps of the return-from-raid sequence, valued from 0 in declaration order. Several
 * steps appear as a SetUp member directly followed by a similarly named member.
 */
namespace FendeMex.TownMenu.ReturnFromRaid
{
    enum RETURNFROMRAID_STATE
    {
        NewRelicSetUp,
        newRelic,
        HeroXPSetUp,
        HeroXP,
        NewSeatorBoatAffordableSetUp,
        NewSeatOrBoatAffordable,
        newHeroSetUp,
        NewHero,
        NewWeaponSetUp,
        NewWeapon,
        RecruitsLostOrGained_SetUp,
        RecruitsLost,
        /// <summary>
        /// The Frame_ members start at value 12, after every SetUp pair.
        /// </summary>
        Frame_NewWeapon,
        Frame_GoToBattleMapView,
        Frame_ReturnFromBattleMapView,
        Frame_NewHero,
        Frame_HeroXP,
        Frame_Recruits,
        EventsResults,
        Frame_NewLBPower,
        Powerreveal
    }
}
