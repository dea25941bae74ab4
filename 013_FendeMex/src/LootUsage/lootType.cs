/*
 * Loot, money, recruit and player-versus-player drop categories, each numbered by position from 0.
 */
namespace FendeMex.LootUsage
{
    enum LootType
    {
        /// <summary>
        /// Wood is 0 and Wool_HackSilverInIdleGame is 14.
        /// </summary>
        Wood, Nails, Cloth, Rope, BoatPlans, WeaponPlans, Iron,Steel,Copper, Tin, Mithryil, Flint,Stone,Leather,Wool_HackSilverInIdleGame,
        /// <summary>
        /// Count is 17, one past Nothing, so it covers only the members before it; Viking through
        /// Pet (18 to 25) lie beyond it, and EndCount is 26.
        /// </summary>
        WeaponsBox, Nothing, Count, Viking,  None, Gold, heroSoul, Weapon, Hero, PC, Pet,
        EndCount
    }
    /// <summary>
    /// Money drop tiers from 0 to 3; Count is 4.
    /// </summary>
    enum MoneyDrop
    {
        MoneyNone,
        MoneyLess,
        MoneyMore,
        MoneyPlenty,
        Count
    }
    /// <summary>
    /// Recruit drop tiers with the same layout: Count is 4.
    /// </summary>
    enum RecruitDrop
    {
        VikingNone,
        VikingLess,
        VikingMore,
        VikingPlenty,
        Count
    }

     /// <summary>
     /// The order differs from PVP_INVENTORYORDER: Wood here is 1, which is Rope there, so
     /// converting through an integer does not keep the resource.
     /// </summary>
     enum PVPDrop
    {
        Gold,
        Wood,
        Nails,
        Cloth,
        Rope,
        Count
    }

}
