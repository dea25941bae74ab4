/*
 * Names icon kinds: weapon states, hero states, boat and seat purchases, and a PlusOne marker.
 */
namespace FendeMex.TownMenu.Recruitment.WeaponsAssignment.WeaponsRack
{
    enum ICONTYPE
    {
        BrokenWeapon,
        WeaponAboutTobreak,
        NewWeapon,
        WeaponCanBeUpgraded,
        NewHero,
        HeroIsReadyToLevelUp,
        BuyBoat,
        BuySeat,
        PlusOne
    }
}
