/*
 * Siege tower upgrade purchases are reported as events: each method passes one fixed event id and
 * an amount of 1 to GpgsMain.SubmitGPGS_Event and keeps no state, so calls are independent and may
 * come in any order.
 */
namespace FendeMex.Annalytics.gpgs {
    class Gpgs_SiegeTower {
        /// <summary>
        /// Each upgrade kind has two methods, one with a plural name and one with "has purchased"
        /// in its name. Both submit 1, so a caller that wants both events recorded must call both.
        /// </summary>
        internal static void eventSiegetowerTrainingUpgradesPurchased() {
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_SIEGETOWER_TRAINING_UPGRADES_PURCHASED", 1);
        }
        /// <summary>
        /// The amount is fixed at 1 and nothing here limits how often this fires, so three
        /// purchases need three calls.
        /// </summary>
        internal static void eventSiegetowerHasPurchasedOneTrainingUpgrade() {
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_SIEGETOWER_HAS_PURCHASED_ONE_TRAINING_UPGRADE", 1);
        }
        internal static void eventSiegetowerTroopCapacityUpgradesPurchased() {
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_SIEGETOWER_TROOP_CAPACITY_UPGRADES_PURCHASED", 1);
        }
        internal static void eventSiegetowerHasPurchasedATroopCapacityUpgrade() {
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_SIEGETOWER_HAS_PURCHASED_A_TROOP_CAPACITY_UPGRADE", 1);
        }
        internal static void eventSiegetowerHeroCapacityUpgradesPurchased() {
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_SIEGETOWER_HERO_CAPACITY_UPGRADES_PURCHASED", 1);
        }
        internal static void eventSiegetowerHasPurchasedAHeroCapacityUpgrade() {
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_SIEGETOWER_HAS_PURCHASED_A_HERO_CAPACITY_UPGRADE", 1);
        }
        internal static void eventSiegetowerBarspeedUpgradesPurchased() {
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_SIEGETOWER_BARSPEED_UPGRADES_PURCHASED", 1);
        }
        internal static void eventSiegetowerHasPurchasedABarspeedUpgrade() {
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_SIEGETOWER_HAS_PURCHASED_A_BARSPEED_UPGRADE", 1);
        }
    }
}
