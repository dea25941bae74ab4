/*
 * Keeps the current hero's battle bonuses and display flags in static fields, where any code can
 * read them. SetUpHeroSpecial is the entry point. It first clears every value through ResetStates,
 * then makes sure the 40-slot CurrentSpecials array exists and marks all its slots inactive. Next
 * it walks the hero's skill list from HeroData and turns each skill's level-scaled value into the
 * matching field, setting draw flags for skills that have a visual cue. Because this state is
 * shared and static, each new setup must go through SetUpHeroSpecial or ResetStates, or the
 * previous hero's values stay in place.
 */
using System.Collections.Generic;

using FendeMex;

namespace FendeMex.HeroInfo
{
    /// <summary>
    /// Every member is static, so the whole process holds only one set of hero bonuses.
    /// </summary>
    class HeroActiveSpecialsData
    {

        //these are our regular skills we get during our heroes battle lvl up action pts
        internal static bool AutoFireIsActive = false;
        /// <summary>
        /// Stored straight from the skill value as a float, so any fraction is kept.
        /// </summary>
        internal static float AutoFireRateOfFire = 0;
        /// <summary>
        /// Integer bonuses like this one receive the skill value cast to int, which drops the
        /// fraction, so 12.8 is stored as 12.
        /// </summary>
        internal static int MoreStartingAmmo = 0;
        internal static int MoreAmmoCapacity = 0;
        internal static float BoatSpeed = 0;
        internal static float BoatStartingSpeed_Boost = 0;
        internal static int VikingRespawn_ChanceOf = 0;
        internal static int ValkyrieShield_ChanceOf = 0;
        internal static int WindsOfNjord_ChanceOf = 0;
        internal static int TeleportToNextCity_ChanceOf = 0;
        /// <summary>
        /// Stays a float multiplier, so fractional skill values are kept.
        /// </summary>
        internal static float GodOfWealthbetterGoldLootDrop_Multiplier = 0;
        internal static int GodOfWeapons_MoreChanceOfFindingWeapons = 0;
        /// <summary>
        /// Declared float, but SetUpHeroSpecial truncates the skill value to int before storing it,
        /// so 12.8 is stored as 12.0. PercentageBoostsAreUpgraded is handled the same way.
        /// </summary>
        internal static float GodOfArmies_AddPercentageToRecruits = 0;
        internal static float BiggerAmmoZone_PercentBigger = 0;
        internal static float BiggerBoostZone_PercentBigger = 0;
        internal static float PercentageBoostsAreUpgraded = 0;
        internal static int PercentChanceOfMassiveDamage = 0;
        internal static int AmmunitionCollectionIncreasedByX = 0;
        internal static int PercentChanceAmmunitionWontBeSpentWhenFiring = 0;
        internal static int EarnPercentMoreResources = 0;
        internal static int PercentageChanceGet10AmmoEveryTimeYouTakeDamage = 0;
        /// <summary>
        /// Holds a multiplier, not a percent. It is 0 when the hero has no such skill; otherwise it
        /// is 1 plus the summed skill percents divided by 100.
        /// </summary>
        internal static float PercentageExtraDamageAgainstVehiclesAndBosses = 0;
        /// <summary>
        /// Computed once per SetUpHeroSpecial call from the number of seats built on the most
        /// recently selected boat at that moment.
        /// </summary>
        internal static float ExtraDamagePerSeat = 0;
        //these are healthook skills they are set in mission prepare for battle
        internal static int heroSpecial_MerchantSUpport_Daldania__SWEEP = 0;
        internal static int heroSpecialThorLigthning = 0;






        internal static List<int> ActiveSkillIndexes; //these indexes are the ones that our skill handler uses

        /// <summary>
        /// Created on the first SetUpHeroSpecial call with 40 entries and kept afterwards. Each
        /// setup clears every IsActive flag, then sets the ones listed in ActiveSkillIndexes.
        /// </summary>
        internal static SimpleSpecialData[] CurrentSpecials;
        /// <summary>
        /// These draw flags are set to true by matching skills in SetUpHeroSpecial and cleared by
        /// ResetStates. In this file, GotWeaponInGacha, GotRecruitsInGacha and DrawMassiveDmg are
        /// only ever cleared.
        /// </summary>
        internal static bool DrawAmmoPointerWithSkill = false;
        internal static bool DrawAmmoBarWithSkill = false;
        internal static bool DrawFireButtonWithHeroSkill = false;
        internal static bool DrawBiggerBoostZone = false;
        internal static bool DrawPurpleOnGoldCollection = false;
        internal static bool GotWeaponInGacha = false;
        internal static bool DrawPurpleOnWeaponCollection = false;
        internal static bool DrawPurpleOnRecruitsCollection = false;
        internal static bool GotRecruitsInGacha = false;
        internal static bool DrawPurpleOnResurceCollection = false;
        internal static bool DrawPurpleAmmoCounter = false;
        internal static bool DrawMassiveDmg = false;

        /// <summary>
        /// HeroLevel is passed to each skill's GetSkillValue to get the level-scaled value. player
        /// is only dereferenced by the per-seat skill, through its boat data manager.
        /// </summary>
        internal static void SetUpHeroSpecial(HEROTYPE hero, int HeroLevel, Player player)
        {
            // Clearing everything first means a hero without a given skill leaves that bonus at
            // zero instead of inheriting the previous hero's value. The vehicle damage case also
            // relies on this zero to start its multiplier at 1.
            ResetStates();

            // A new list on each call, so slot activations from the previous setup are dropped.
            ActiveSkillIndexes = new List<int>();

            // The array is kept across calls. Only its IsActive flags are reset below; the Value
            // entries keep whatever they held.
            if (CurrentSpecials == null)
            {
                CurrentSpecials = new SimpleSpecialData[40];

                for (int i = 0; i < CurrentSpecials.Length; i++)
                {
                    CurrentSpecials[i] = new SimpleSpecialData();
                }
            }

            for (int i = 0; i < CurrentSpecials.Length; i++)
            {
                CurrentSpecials[i].IsActive = false;
            }


            // HEROTYPE.None skips the lookup, so every bonus keeps its reset value.
            if (hero != HEROTYPE.None)
            {
                HeroInfoPack _HeroInfo = HeroData.GetHeroInfo(hero);


                // Skills are applied in list order. If a skill appears twice, the later entry
                // overwrites the earlier one, except for the vehicle damage bonus, which
                // accumulates. Skill kinds with no case below are ignored.
                for (int heroskillcount = 0; heroskillcount < _HeroInfo.heroskills.Count; heroskillcount++)
                {
                    switch (_HeroInfo.heroskills[heroskillcount].heroskill)
                    {
                        case HEROSKILL.AmmunitionCollectionIncreasedByX:
                            AmmunitionCollectionIncreasedByX = (int)_HeroInfo.heroskills[heroskillcount].GetSkillValue(HeroLevel);
                            DrawAmmoPointerWithSkill = true;
                            break;
                        case HEROSKILL.AutoFireRateOfFire:
                            AutoFireIsActive = true;
                            DrawFireButtonWithHeroSkill = true;
                            AutoFireRateOfFire = _HeroInfo.heroskills[heroskillcount].GetSkillValue(HeroLevel);
                            break;
                        case HEROSKILL.BiggerAmmoZone:
                            DrawAmmoBarWithSkill = true;
                            BiggerAmmoZone_PercentBigger = _HeroInfo.heroskills[heroskillcount].GetSkillValue(HeroLevel);
                            break;
                        case HEROSKILL.BiggerBoostZone:
                            BiggerBoostZone_PercentBigger = _HeroInfo.heroskills[heroskillcount].GetSkillValue(HeroLevel);
                            DrawBiggerBoostZone = true;
                            break;
                        case HEROSKILL.BoatSpeed__TRAIL:
                            BoatSpeed = _HeroInfo.heroskills[heroskillcount].GetSkillValue(HeroLevel);
                            break;
                        case HEROSKILL.BoatStartingSpeed:
                            BoatStartingSpeed_Boost = _HeroInfo.heroskills[heroskillcount].GetSkillValue(HeroLevel);
                            break;
                        case HEROSKILL.ChanceAmmunitionWontBeSpentWhenFiring:
                            PercentChanceAmmunitionWontBeSpentWhenFiring = (int)_HeroInfo.heroskills[heroskillcount].GetSkillValue(HeroLevel);
                            break;
                        case HEROSKILL.EarnPercentMoreResources_LB:
                            EarnPercentMoreResources = (int)_HeroInfo.heroskills[heroskillcount].GetSkillValue(HeroLevel);
                            DrawPurpleOnResurceCollection = true;
                            break;
                        case HEROSKILL.GodOfArmies_AddPercentageToRecruits_LB:
                            GodOfArmies_AddPercentageToRecruits = (int)_HeroInfo.heroskills[heroskillcount].GetSkillValue(HeroLevel);
                            DrawPurpleOnRecruitsCollection = true;
                            break;
                        case HEROSKILL.GodOfWealthbetterGoldLootDrop:
                            GodOfWealthbetterGoldLootDrop_Multiplier = _HeroInfo.heroskills[heroskillcount].GetSkillValue(HeroLevel);
                            DrawPurpleOnGoldCollection = true;
                            break;
                        case HEROSKILL.GodOfWeapons_MoreChanceOfFindingWeapons:
                            GodOfWeapons_MoreChanceOfFindingWeapons = (int)_HeroInfo.heroskills[heroskillcount].GetSkillValue(HeroLevel);
                            DrawPurpleOnWeaponCollection = true;
                            break;
                        case HEROSKILL.MoreAmmoCapacity:
                            MoreAmmoCapacity = (int)_HeroInfo.heroskills[heroskillcount].GetSkillValue(HeroLevel);
                            DrawPurpleAmmoCounter = true;
                            break;
                        case HEROSKILL.MoreStartingAmmo:
                            MoreStartingAmmo = (int)_HeroInfo.heroskills[heroskillcount].GetSkillValue(HeroLevel);
                            break;
                        case HEROSKILL.PercentageBoostsAreUpgraded:
                            PercentageBoostsAreUpgraded = (int)_HeroInfo.heroskills[heroskillcount].GetSkillValue(HeroLevel);
                            break;
                        case HEROSKILL.PercentageChanceGet10AmmoEveryTimeYouTakeDamage:
                            PercentageChanceGet10AmmoEveryTimeYouTakeDamage = (int)_HeroInfo.heroskills[heroskillcount].GetSkillValue(HeroLevel);
                            break;
                        case HEROSKILL.PercentageDamageBoostAgainstVehicles__EXPLOSION_ONHIT:
                            // Example: a skill value of 25.7 truncates to 25 and becomes 0.25. The
                            // field is 0 after the reset, is raised to 1, and ends at 1.25; a
                            // second entry of 10 would bring it to 1.35.
                            float _val = (int)_HeroInfo.heroskills[heroskillcount].GetSkillValue(HeroLevel);
                            _val *= 0.01f;
                            if (PercentageExtraDamageAgainstVehiclesAndBosses == 0)
                            {
                                PercentageExtraDamageAgainstVehiclesAndBosses = 1;
                            }
                            PercentageExtraDamageAgainstVehiclesAndBosses += _val;
                            break;
                        case HEROSKILL.ExtraStatIncreasePerBoatSeat__VIKINGPARTICLES:
                            // The skill value is multiplied by 50 and truncated before the seat
                            // multiply. For example, 0.3 gives 15, and with 4 seats built the
                            // field becomes 60, so it holds the total across all seats rather than
                            // a per-seat amount.
                            float _val2 = (int)(_HeroInfo.heroskills[heroskillcount].GetSkillValue(HeroLevel) * 50);
                            ExtraDamagePerSeat = _val2 *= (player.boatdatamanager.GetMostRecentlySelectedBoatData().SeatsBuilt);
                            break;
                        case HEROSKILL.LightningSpecialAttack_LB:
                            heroSpecialThorLigthning = (int)_HeroInfo.heroskills[heroskillcount].GetSkillValue(HeroLevel);
                            break;
                        case HEROSKILL.PercentChanceOfOneHitKill__EXPLOSION_ONHIT:
                            PercentChanceOfMassiveDamage = (int)_HeroInfo.heroskills[heroskillcount].GetSkillValue(HeroLevel);
                            break;
                        case HEROSKILL.TeleportToNextCity:
                            TeleportToNextCity_ChanceOf = (int)_HeroInfo.heroskills[heroskillcount].GetSkillValue(HeroLevel);
                            break;
                        case HEROSKILL.VikingRespawn__VIKINGPARTICLES_LB:
                            VikingRespawn_ChanceOf = (int)_HeroInfo.heroskills[heroskillcount].GetSkillValue(HeroLevel);
                            break;
                        case HEROSKILL.MerchantSUpport_Daldania__SWEEP:
                            heroSpecial_MerchantSUpport_Daldania__SWEEP = (int)_HeroInfo.heroskills[heroskillcount].GetSkillValue(HeroLevel);

                            break;
                    }
                }
            }
          

            // Each entry in ActiveSkillIndexes must be below 40, the length of CurrentSpecials, or
            // this indexing throws.
            for (int i = 0; i < ActiveSkillIndexes.Count; i++)
            {
                CurrentSpecials[ActiveSkillIndexes[i]].IsActive = true;
            }
        }

        /// <summary>
        /// Resets every bonus and draw flag to its default. ActiveSkillIndexes and CurrentSpecials
        /// are left alone, because SetUpHeroSpecial resets those itself.
        /// </summary>
        internal static void ResetStates()
        {

            heroSpecial_MerchantSUpport_Daldania__SWEEP = 0;


            AutoFireIsActive = false;
            AutoFireRateOfFire = 0;
            MoreStartingAmmo = 0;
            MoreAmmoCapacity = 0;
            BoatSpeed = 0;
            BoatStartingSpeed_Boost = 0;
            VikingRespawn_ChanceOf = 0;
            ValkyrieShield_ChanceOf = 0;
            WindsOfNjord_ChanceOf = 0;
            TeleportToNextCity_ChanceOf = 0;
            GodOfWealthbetterGoldLootDrop_Multiplier = 0;
            GodOfWeapons_MoreChanceOfFindingWeapons = 0;
            GodOfArmies_AddPercentageToRecruits = 0;
            BiggerAmmoZone_PercentBigger = 0;
            BiggerBoostZone_PercentBigger = 0;
            PercentageBoostsAreUpgraded = 0;
            PercentChanceOfMassiveDamage = 0;
            AmmunitionCollectionIncreasedByX = 0;
            PercentChanceAmmunitionWontBeSpentWhenFiring = 0;
            EarnPercentMoreResources = 0;
            PercentageChanceGet10AmmoEveryTimeYouTakeDamage = 0;
            PercentageExtraDamageAgainstVehiclesAndBosses = 0;
            ExtraDamagePerSeat = 0;
            heroSpecialThorLigthning = 0;
            DrawAmmoPointerWithSkill = false;
            DrawAmmoBarWithSkill = false;
            DrawFireButtonWithHeroSkill = false;
            DrawBiggerBoostZone = false;
            DrawPurpleOnGoldCollection = false;
            GotWeaponInGacha = false;
            DrawPurpleOnWeaponCollection = false;
            DrawPurpleOnResurceCollection = false;
            DrawPurpleAmmoCounter = false;
            DrawPurpleOnRecruitsCollection = false;
            GotRecruitsInGacha = false;
            DrawMassiveDmg = false;
        }


    }
}
