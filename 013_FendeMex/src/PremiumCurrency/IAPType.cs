/*
 * Kinds of purchase or confirmation dialog, numbered by position.
 */
namespace FendeMex.PremiumCurrency
{
    enum IAPType
    {
        /// <summary>
        /// Mercenaries is 0, so it is the default value.
        /// </summary>
        Mercenaries, CannotAffordBoatSeat, CannotAffordBoat, GoldExchange, HasNotDiscoveredBoat,
        EquipmentInformation, EquipmentMerge, EquipmentSell, EquipmentBrokenDiscard,
        BoatSeatsAtMax, CannotEquipSameWeapon, BoatNotUnlockedForPurchase, ConfirmBoatPurchase, HeroLevelUp, IAPOnly, ConfirmUseAlchemist, AlchemistInfo,
        /// <summary>
        /// None is 19, the value after ReclaimStaminaForHackSilver at 18.
        /// </summary>
        HeroEvolve,ReclaimStaminaForHackSilver,  None
    }
}
