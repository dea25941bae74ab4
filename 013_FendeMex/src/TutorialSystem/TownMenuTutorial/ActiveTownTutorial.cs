/*
 * Names which town tutorial is active, valued in declaration order.
 */
namespace FendeMex.TutorialSystem.TownMenuTutorial
{
    enum ActiveTownTutorial
    {
        /// <summary>
        /// None is the zero value, so a field of this type left unassigned reads as None.
        /// </summary>
        None,
        Introduction,
        CancelTutorial,
        ShowHintAboveBoatShop,
        EquipWeapon,
        ShowDaldania,
        EquipHero_Seqyn_SeaBattle,
        ShowMerchantForFirstTime,
        GoToFirstLandBattle,
        IntroduceColoPostRaidForFirstTime,
        SwipeBackToPierAfterBuyingBoat,
        RateGame
    }
}
