/*
 * Gacha reveal locations by position, Maria = 0 (the default of an unset field) through None = 9.
 */
namespace FendeMex.Gashapon.GachaRevealScreen
{
    enum GachaLocation
    {
        Maria,
        Advertising,
        Merchant,
        Achievement,
        DaldaniaTheGhostShip,
        Daily,
        DailyPremium,
        EventReward,
        SellWeapons,
        None
    }
}
