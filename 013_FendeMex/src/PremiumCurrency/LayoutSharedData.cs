/*
 * Static values handed between screens: amounts to spend or receive, a slot index, a weapon
 * reference with its merge rate, and a pending hacksilver purchase whose real-money price is kept
 * as text.
 */
using FendeMex.PVPRaid.BattleScreen;
using FendeMex.PremiumCurrency;
using FendeMex.Weapons;

namespace FendeMex.PremiumCurrency
{
    class LayoutSharedData
    {
        public static int hacksilverToSpend = 0;
        public static int goldToSpend = 0;
        public static int goldToBeReceived = 0;
        public static int equipmentSlotIndex_ID = 0;
        public static Weapon weaponRef;
        public static int weaponMergeSuccessRate = 0;

        // for buying hacksilver packs
        public static int hacksilverToBePurchased = 0;
        public static string realmoneyToBeSpent = "0";

        public static void PrepareEquipmentLayoutData(Weapon weapon)
        {
            weaponRef = weapon;
        }
    }
}
