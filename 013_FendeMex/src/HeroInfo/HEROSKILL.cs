/*
 * Hero skills as one flat enum: 40 skills numbered 0 to 39 in declaration order, then Count and
 * None. The double-underscore and _LB parts are only part of each identifier; the enum attaches no
 * data to them. Values are positional, so inserting a skill shifts every later value, Count
 * included.
 */
namespace FendeMex.HeroInfo
{
    enum HEROSKILL
    {
        /// <summary>
        /// AutoFireRateOfFire is 0, so an unset HEROSKILL field reads as this skill rather than
        /// None.
        /// </summary>
        AutoFireRateOfFire, 
        MoreStartingAmmo, 
        MoreAmmoCapacity, 
        BoatSpeed__TRAIL, 
        BoatStartingSpeed, 
        VikingRespawn__VIKINGPARTICLES_LB, 
        ValkyrieShield__SHIELD_LB,
        WindsOfNjord__TRAIL_LB,
        TeleportToNextCity,
        GodOfWealthbetterGoldLootDrop,
        GodOfWeapons_MoreChanceOfFindingWeapons, 
        GodOfArmies_AddPercentageToRecruits_LB, 
        GodOfFire_FireSpecialAttack_LB, 
        GodOfWater_WaterSpecialAttack_LB, 
        BiggerAmmoZone,
        BiggerBoostZone,
        PercentageBoostsAreUpgraded,
        PercentChanceOfOneHitKill__EXPLOSION_ONHIT, 
        AmmunitionCollectionIncreasedByX,
        ChanceAmmunitionWontBeSpentWhenFiring,
        PercentageDamageBoostAgainstVehicles__EXPLOSION_ONHIT,
        EarnPercentMoreResources_LB, 
        ExtraStatIncreasePerBoatSeat__VIKINGPARTICLES, 
        PercentageChanceGet10AmmoEveryTimeYouTakeDamage,
        LightningSpecialAttack_LB, 
        PercentageBoatDonotStopWhenMissRow__TRAIL, 
        MerchantSUpport_Daldania__SWEEP,
        MeteeorStorm_LB,
        FloralBarrage_LB, 
        Trident_Wave_LB, 
        AxeCrescendo_LB, 
        MoonPull_LB, 
        CanonStrike_LB, 
        RainOfSpiders_LB, 
        VortextOfShadows_LB, 
        FireWave_LB,
        Nordicalypse_LB,
        CrossOver_LB,
        MoreManaEarned_LB, 
        MoreManaCapacity_LB, 
        /// <summary>
        /// Count is 40 and None is 41, so a loop from 0 while below Count covers every skill and
        /// never None.
        /// </summary>
        Count,
        None
    }

}
