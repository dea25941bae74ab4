/*
 * Town menu states, menu kinds and shop kinds.
 */
namespace FendeMex.TownMenu
{
    enum MenuState
    {
        /// <summary>
        /// Most screens come as SetUp then running state, for example TitleSetUp 0 and Title 1;
        /// TownHub (14) comes before TownHubSetUp (15), so pairing by adding one does not hold for
        /// it.
        /// </summary>
        TitleSetUp, Title, CampfireSetUp, CampFire, BoatYardSetUp, BoatYard, OptionsSetUp, Options, PierSetUp, Pier, RecruitmentSetUp, Recruitment, ValhallaSetUp, Valhalla,TownHub,
        /// <summary>
        /// None is 16 and sits in the middle, so later states such as RoutePickerSetUp (17) have
        /// values above it.
        /// </summary>
        TownHubSetUp, None, RoutePickerSetUp, RoutePicker, VaultSetUp, Vault, MercenariesSetUp, Mercenaries, MapViewSetUp, MapView, ReturnFromRaidSetUp, ReturnFromRaid,
        MissionDetailsViewSetUp,MissionDetailsView,DailiesSetUp,
        Dailies,
        /// <summary>
        /// This last member is 31.
        /// </summary>
        PierAfterReturnFromBattle_UsedForSettingHeroLocationOnly
    

    }
    /// <summary>
    /// Count is 6, the number of menu kinds before it.
    /// </summary>
    enum MenuTypes
    {
        Options, Wepoapoopns, reCruitment, Campfire, BoatYard, Pier, Count
    }
    /// <summary>
    /// None is 7, after the seven shop kinds.
    /// </summary>
    enum SHOPTYPE
    {
        BoatStore, WeaponStore,RecruitStore,HeroView,TunnelOfTime,DailyCheckIn,PetStore, None
    }

}
