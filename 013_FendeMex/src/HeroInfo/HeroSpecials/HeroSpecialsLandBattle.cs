/*
 * Maps hero skills to the labels, rectangles and numbers used for land-battle specials. It covers
 * localized labels and rectangles for primary effect types, yes/no tests for whether a skill is a
 * land-battle or passive skill, a draw rectangle per special, a mana cost per special, and a power
 * pack derived from that cost and the hero level. GetHeroSpecialsDescriptionLandBattle ties these
 * together: it builds the power pack through GetLandBattleAttackPower, which starts from
 * GetCostForSpecial, then formats the pack's primary type, cost and scaled strength into one
 * string. Apart from the three static Rectangle fields, nothing here holds state, so the methods
 * can be called in any order.
 */
using Microsoft.Xna.Framework;
using Localization = SEngine.Localization;

namespace FendeMex.HeroInfo.HeroSpecials;

/// <summary>
/// Each method is a switch over an enum that starts from a default result and overwrites it only
/// for the values it lists, so any value not named in a switch silently gets that default.
/// </summary>
internal class HeroSpecialsLandBattle
{
    /// <summary>
    /// Returns the localized label for a primary effect type and writes the matching rectangle into
    /// DrawRect. For a type not listed, the result is an empty string and DrawRect keeps whatever
    /// value the caller passed in, so callers should initialise it before the call. The rectangles
    /// written here are the same ones GetHeroSkillPrimaryTypeToRecatangle returns for the on state.
    /// </summary>
    internal static string GetHeroSkillPrimaryTypeToString(HeroSkillPrimaryType type, ref Rectangle DrawRect)
    {
        var result = "";
        switch (type)
        {
            case HeroSkillPrimaryType.Critical:
                result = SEngine.Localization.Localization.GetText(345);
                DrawRect = new Rectangle(322, 410, 17, 16);
                break;
            case HeroSkillPrimaryType.Attack_Damage:
                result = SEngine.Localization.Localization.GetText(719);
                DrawRect = new Rectangle(286, 410, 17, 16);
                break;
            case HeroSkillPrimaryType.Evade:
                result = SEngine.Localization.Localization.GetText(429);
                DrawRect = new Rectangle(304, 410, 17, 16);
                break;
            case HeroSkillPrimaryType.SpeedUpBar:
                result = SEngine.Localization.Localization.GetText(720);
                // SpeedUpBar gets a label and rectangle here but has no case in
                // GetHeroSkillPrimaryTypeToRecatangle, which returns the all-zero rectangle for
                // it.
                DrawRect = new Rectangle(268, 410, 17, 16);
                break;
        }
        return result;
    }

    /// <summary>
    /// Returns the rectangle for a primary type in its on or off state. The off state keeps the
    /// 17x16 size and only moves X and Y. For example, Attack_Damage goes from (286,410) when on to
    /// (255,339) when off. Any type without a case, SpeedUpBar included, returns the all-zero
    /// rectangle regardless of IsOn.
    /// </summary>
    internal static Rectangle GetHeroSkillPrimaryTypeToRecatangle(HeroSkillPrimaryType type, bool IsOn)
    {
        var result = new Rectangle(0, 0, 0, 0);
        switch (type)
        {
            case HeroSkillPrimaryType.Critical:
                result = new Rectangle(322, 410, 17, 16);
                // The rectangle is built for the on state first and then patched, so width and
                // height are shared by both states.
                if (!IsOn)
                {
                    result.X = 291;
                    result.Y = 339;
                }
                break;
            case HeroSkillPrimaryType.Attack_Damage:
                result = new Rectangle(286, 410, 17, 16);
                if (!IsOn)
                {
                    result.X = 255;
                    result.Y = 339;
                }
                break;
            case HeroSkillPrimaryType.Evade:
                result = new Rectangle(304, 410, 17, 16);
                if (!IsOn)
                {
                    result.X = 291;
                    result.Y = 339;
                }
                break;
        }
        return result;
    }

    /// <summary>
    /// Returns a fixed English label for each secondary type rather than a localized one, so these
    /// texts do not follow the language setting. Any value not listed yields an empty string.
    /// </summary>
    internal static string GetHeroSkillSecondaryTypeToSTring(HeroSkillSecondaryType type)
    {
        var result = "";
        switch (type)
        {
            case HeroSkillSecondaryType.Attack:
                result = "STRIKE";
                break;
            case HeroSkillSecondaryType.Debuff:
                result = "ENEMY DOWN";
                break;
            case HeroSkillSecondaryType.PowerUp:
                result = "POWER UP";
                break;
        }
        return result;
    }

    /// <summary>
    /// These are static and not readonly, so an assignment from any caller changes the value every
    /// other reader sees.
    /// </summary>
    internal static Rectangle GlowyButtonSurround = new Rectangle(240, 356, 54, 54);
    internal static Rectangle ButtonSurround = new Rectangle(295, 356, 46, 46);
    /// <summary>
    /// Has no initializer, so it holds the default all-zero Rectangle until something assigns it.
    /// </summary>
    internal static Rectangle ButtonFrame;

    /// <summary>
    /// Builds the description text for a land-battle special. The power pack is computed from the
    /// ascension level of the hero at HeroIndex in the player's hero status list, so HeroIndex must
    /// be a valid index into that list. The text is the skill heading followed by localized fixed
    /// pieces interleaved with the primary type label, the mana cost and the primary strength.
    /// </summary>
    internal static string GetHeroSpecialsDescriptionLandBattle(HeroInfoPack heroinfo, Player player, int HeroIndex, HEROSKILL heroskill)
    {
        var AttackPower = GetLandBattleAttackPower(heroskill, player.herostatusinfo.herostatuses[HeroIndex].GetAsscensionLevel());
        Rectangle OutUV = new Rectangle(0, 0, 1, 1);
        var result = HeroSpecials_Descriptions.GetHEROSKILLToHeading(heroskill) + SEngine.Localization.Localization.GetText(724);
        // CostInMana is cast to int, which truncates any fraction, so a cost of 33.9 would show as
        // 33.
        result = result + GetHeroSkillPrimaryTypeToString(AttackPower.heroSkillPrimaryType, ref OutUV) + SEngine.Localization.Localization.GetText(725) + ((int)AttackPower.CostInMana).ToString();
        // Multiplying by ten before the int cast keeps one extra digit in the integer shown, and
        // the cast truncates rather than rounds. For example, a strength of 4.87 becomes 48.7 and
        // displays as 48.
        result = result + SEngine.Localization.Localization.GetText(726) + ((int)(AttackPower.GetPrimaryStrength() * 10f)).ToString();

        return result;
    }

    /// <summary>
    /// Returns whether a skill is used in land battles. Among the values listed, exactly those
    /// whose names end in _LB return true. Every value not listed, including None, returns false.
    /// </summary>
    internal static bool IsThisHeroSkillALandBattleSkill(HEROSKILL heroskill)
    {
        var result = false;
        switch (heroskill)
        {
            case HEROSKILL.AutoFireRateOfFire:
            case HEROSKILL.MoreStartingAmmo:
            case HEROSKILL.MoreAmmoCapacity:
            case HEROSKILL.BoatSpeed__TRAIL:
            case HEROSKILL.BoatStartingSpeed:
                // Cases that only break keep the false default and behave the same as unlisted
                // values.
                break;
            case HEROSKILL.VikingRespawn__VIKINGPARTICLES_LB:
                result = true;
                break;
            case HEROSKILL.ValkyrieShield__SHIELD_LB:
                result = true;
                break;
            case HEROSKILL.WindsOfNjord__TRAIL_LB:
                result = true;
                break;
            case HEROSKILL.TeleportToNextCity:
            case HEROSKILL.GodOfWealthbetterGoldLootDrop:
            case HEROSKILL.GodOfWeapons_MoreChanceOfFindingWeapons:
                break;
            case HEROSKILL.GodOfArmies_AddPercentageToRecruits_LB:
                result = true;
                break;
            case HEROSKILL.GodOfFire_FireSpecialAttack_LB:
                result = true;
                break;
            case HEROSKILL.GodOfWater_WaterSpecialAttack_LB:
                result = true;
                break;
            case HEROSKILL.BiggerAmmoZone:
            case HEROSKILL.BiggerBoostZone:
            case HEROSKILL.PercentageBoostsAreUpgraded:
            case HEROSKILL.PercentChanceOfOneHitKill__EXPLOSION_ONHIT:
            case HEROSKILL.AmmunitionCollectionIncreasedByX:
            case HEROSKILL.ChanceAmmunitionWontBeSpentWhenFiring:
            case HEROSKILL.PercentageDamageBoostAgainstVehicles__EXPLOSION_ONHIT:
                break;
            case HEROSKILL.EarnPercentMoreResources_LB:
                result = true;
                break;
            case HEROSKILL.ExtraStatIncreasePerBoatSeat__VIKINGPARTICLES:
            case HEROSKILL.PercentageChanceGet10AmmoEveryTimeYouTakeDamage:
                break;
            case HEROSKILL.LightningSpecialAttack_LB:
                result = true;
                break;
            case HEROSKILL.PercentageBoatDonotStopWhenMissRow__TRAIL:
            case HEROSKILL.MerchantSUpport_Daldania__SWEEP:
                break;
            case HEROSKILL.MeteeorStorm_LB:
                result = true;
                break;
            case HEROSKILL.FloralBarrage_LB:
                result = true;
                break;
            case HEROSKILL.Trident_Wave_LB:
                result = true;
                break;
            case HEROSKILL.AxeCrescendo_LB:
                result = true;
                break;
            case HEROSKILL.MoonPull_LB:
                result = true;
                break;
            case HEROSKILL.CanonStrike_LB:
                result = true;
                break;
            case HEROSKILL.RainOfSpiders_LB:
                result = true;
                break;
            case HEROSKILL.VortextOfShadows_LB:
                result = true;
                break;
            case HEROSKILL.FireWave_LB:
                result = true;
                break;
            case HEROSKILL.Nordicalypse_LB:
                result = true;
                break;
            case HEROSKILL.CrossOver_LB:
                result = true;
                break;
            case HEROSKILL.MoreManaEarned_LB:
                result = true;
                break;
            case HEROSKILL.MoreManaCapacity_LB:
                result = true;
                break;
        }
        return result;
    }

    /// <summary>
    /// Returns true only for GodOfWealthbetterGoldLootDrop, GodOfArmies_AddPercentageToRecruits_LB,
    /// EarnPercentMoreResources_LB, MoreManaEarned_LB and MoreManaCapacity_LB. Four of these also
    /// pass IsThisHeroSkillALandBattleSkill. GodOfWealthbetterGoldLootDrop is passive here but
    /// false there, so a caller that combines the two checks gets different answers for it. Active
    /// specials such as MeteeorStorm_LB are explicitly false.
    /// </summary>
    internal static bool IsThisHeroSkillPassiveLandBattle(HEROSKILL heroskill)
    {
        var result = false;
        switch (heroskill)
        {
            case HEROSKILL.AutoFireRateOfFire:
            case HEROSKILL.MoreStartingAmmo:
            case HEROSKILL.MoreAmmoCapacity:
            case HEROSKILL.BoatSpeed__TRAIL:
            case HEROSKILL.BoatStartingSpeed:
            case HEROSKILL.VikingRespawn__VIKINGPARTICLES_LB:
            case HEROSKILL.ValkyrieShield__SHIELD_LB:
            case HEROSKILL.WindsOfNjord__TRAIL_LB:
            case HEROSKILL.TeleportToNextCity:
                break;
            case HEROSKILL.GodOfWealthbetterGoldLootDrop:
                result = true;
                break;
            case HEROSKILL.GodOfWeapons_MoreChanceOfFindingWeapons:
                break;
            case HEROSKILL.GodOfArmies_AddPercentageToRecruits_LB:
                result = true;
                break;
            case HEROSKILL.GodOfFire_FireSpecialAttack_LB:
            case HEROSKILL.GodOfWater_WaterSpecialAttack_LB:
            case HEROSKILL.BiggerAmmoZone:
            case HEROSKILL.BiggerBoostZone:
            case HEROSKILL.PercentageBoostsAreUpgraded:
            case HEROSKILL.PercentChanceOfOneHitKill__EXPLOSION_ONHIT:
            case HEROSKILL.AmmunitionCollectionIncreasedByX:
            case HEROSKILL.ChanceAmmunitionWontBeSpentWhenFiring:
            case HEROSKILL.PercentageDamageBoostAgainstVehicles__EXPLOSION_ONHIT:
                break;
            case HEROSKILL.EarnPercentMoreResources_LB:
                result = true;
                break;
            case HEROSKILL.ExtraStatIncreasePerBoatSeat__VIKINGPARTICLES:
            case HEROSKILL.PercentageChanceGet10AmmoEveryTimeYouTakeDamage:
            case HEROSKILL.LightningSpecialAttack_LB:
            case HEROSKILL.PercentageBoatDonotStopWhenMissRow__TRAIL:
            case HEROSKILL.MerchantSUpport_Daldania__SWEEP:
            case HEROSKILL.MeteeorStorm_LB:
            case HEROSKILL.FloralBarrage_LB:
            case HEROSKILL.Trident_Wave_LB:
            case HEROSKILL.AxeCrescendo_LB:
            case HEROSKILL.MoonPull_LB:
            case HEROSKILL.CanonStrike_LB:
            case HEROSKILL.RainOfSpiders_LB:
            case HEROSKILL.VortextOfShadows_LB:
            case HEROSKILL.FireWave_LB:
            case HEROSKILL.Nordicalypse_LB:
            case HEROSKILL.CrossOver_LB:
                break;
            case HEROSKILL.MoreManaEarned_LB:
                result = true;
                break;
            case HEROSKILL.MoreManaCapacity_LB:
                result = true;
                break;
        }
        return result;
    }

    /// <summary>
    /// Returns the 36x36 draw rectangle for a special. The starting rectangle at (345,339) is the
    /// result for unlisted skills and for the cases that only break, namely
    /// GodOfWealthbetterGoldLootDrop, GodOfArmies_AddPercentageToRecruits_LB,
    /// EarnPercentMoreResources_LB and MoreManaCapacity_LB.
    /// </summary>
    internal static Rectangle GetSpecialDrawRect(HEROSKILL heroskill)
    {
        var result = new Rectangle(345, 339, 36, 36);
        switch (heroskill)
        {
            case HEROSKILL.VikingRespawn__VIKINGPARTICLES_LB:
                result = new Rectangle(419, 339, 36, 36);
                break;
            case HEROSKILL.ValkyrieShield__SHIELD_LB:
                result = new Rectangle(456, 339, 36, 36);
                break;
            case HEROSKILL.WindsOfNjord__TRAIL_LB:
                result = new Rectangle(382, 413, 36, 36);
                break;
            case HEROSKILL.GodOfWealthbetterGoldLootDrop:
            case HEROSKILL.GodOfArmies_AddPercentageToRecruits_LB:
                break;
            case HEROSKILL.GodOfFire_FireSpecialAttack_LB:
                result = new Rectangle(419, 413, 36, 36);
                break;
            case HEROSKILL.GodOfWater_WaterSpecialAttack_LB:
                result = new Rectangle(604, 339, 36, 36);
                break;
            case HEROSKILL.EarnPercentMoreResources_LB:
                break;
            case HEROSKILL.LightningSpecialAttack_LB:
                result = new Rectangle(530, 339, 36, 36);
                break;
            case HEROSKILL.MeteeorStorm_LB:
                result = new Rectangle(345, 376, 36, 36);
                break;
            case HEROSKILL.FloralBarrage_LB:
                result = new Rectangle(530, 376, 36, 36);
                break;
            case HEROSKILL.Trident_Wave_LB:
                result = new Rectangle(382, 376, 36, 36);
                break;
            case HEROSKILL.AxeCrescendo_LB:
                result = new Rectangle(493, 339, 36, 36);
                break;
            case HEROSKILL.MoonPull_LB:
                result = new Rectangle(456, 376, 36, 36);
                break;
            case HEROSKILL.CanonStrike_LB:
                result = new Rectangle(419, 376, 36, 36);
                break;
            case HEROSKILL.RainOfSpiders_LB:
                result = new Rectangle(493, 376, 36, 36);
                break;
            case HEROSKILL.VortextOfShadows_LB:
                result = new Rectangle(567, 376, 36, 36);
                break;
            case HEROSKILL.FireWave_LB:
                result = new Rectangle(604, 376, 36, 36);
                break;
            case HEROSKILL.Nordicalypse_LB:
                result = new Rectangle(641, 339, 36, 36);
                break;
            case HEROSKILL.CrossOver_LB:
                result = new Rectangle(641, 376, 36, 36);
                break;
            case HEROSKILL.MoreManaEarned_LB:
                result = new Rectangle(345, 413, 36, 36);
                break;
            case HEROSKILL.MoreManaCapacity_LB:
                break;
        }
        return result;
    }

    /// <summary>
    /// Builds the power pack for a special. The pack is constructed from the cost returned by
    /// GetCostForSpecial and the hero level. One of its three set-up methods then receives a value
    /// that grows linearly with level, placed in the first, second or third argument depending on
    /// the skill. Skills without a case here, such as LightningSpecialAttack_LB or
    /// VikingRespawn__VIKINGPARTICLES_LB, get only what the constructor set.
    /// </summary>
    internal static LandBattlePowerPack GetLandBattleAttackPower(HEROSKILL heroskill, int _herolevel)
    {
        var Cost = (float)GetCostForSpecial(heroskill);
        // The pack receives the cost before any scaling, and the formulas below are all multiples
        // of that same cost.
        LandBattlePowerPack landBattlePowerPack = new LandBattlePowerPack(Cost, _herolevel);
        Cost *= 1f;
        // Where doubleFactor appears it doubles both the base term and the per-level term. For
        // example, GodOfWater_WaterSpecialAttack_LB at cost 60 and level 1 gives 60*0.3*2 +
        // 60*0.2*1*2 = 36 + 24 = 60.
        var doubleFactor = 2f;
        switch (heroskill)
        {
            case HEROSKILL.GodOfFire_FireSpecialAttack_LB:
                // At cost 40 this gives 32 at level 0 and adds 8 per level, so level 2 gives 48.
                landBattlePowerPack.SetUpBasicPower(0f, 0f, Cost * 0.8f + Cost * 0.2f * _herolevel, true);
                break;
            case HEROSKILL.GodOfWater_WaterSpecialAttack_LB:
                landBattlePowerPack.SetUpPermanentValueIncrease(0f, 0f, Cost * 0.3f * doubleFactor + Cost * 0.2f * _herolevel * doubleFactor, true);
                break;
            case HEROSKILL.MeteeorStorm_LB:
                // At cost 60 this gives 30 at level 0 and adds 24 per level, so level 1 gives 54.
                landBattlePowerPack.SetUpBasicPower(0f, 0f, Cost * 0.5f + Cost * 0.4f * _herolevel, true);
                break;
            case HEROSKILL.FireWave_LB:
                landBattlePowerPack.SetUpDebuff(0f, 0f, Cost * 0.8f + Cost * 0.2f * _herolevel, true);
                break;
            case HEROSKILL.VortextOfShadows_LB:
                landBattlePowerPack.SetUpPermanentValueIncrease(0f, 0f, Cost * 0.1f * doubleFactor + Cost * 0.3f * doubleFactor * _herolevel, true);
                break;
            case HEROSKILL.Trident_Wave_LB:
                // The value goes in the first argument here, where the fire and meteor cases use
                // the third. At cost 30 and level 0 this gives 24.
                landBattlePowerPack.SetUpBasicPower(Cost * 0.8f + Cost * 0.2f * _herolevel, 0f, 0f, true);
                break;
            case HEROSKILL.ValkyrieShield__SHIELD_LB:
                landBattlePowerPack.SetUpDebuff(Cost * 0.8f + Cost * 0.2f * _herolevel, 0f, 0f, true);
                break;
            case HEROSKILL.WindsOfNjord__TRAIL_LB:
                landBattlePowerPack.SetUpPermanentValueIncrease(doubleFactor * Cost * 0.3f + doubleFactor * Cost * 0.2f * _herolevel, 0f, 0f, true);
                break;
            case HEROSKILL.FloralBarrage_LB:
                // Per-level growth outweighs the base. At cost 50, level 0 gives 15 and level 1
                // gives 15 + 35 = 50.
                landBattlePowerPack.SetUpDebuff(Cost * 0.15f * doubleFactor + Cost * 0.35f * _herolevel * doubleFactor, 0f, 0f, true);
                break;
            case HEROSKILL.RainOfSpiders_LB:
                landBattlePowerPack.SetUpBasicPower(Cost * 0.6f + Cost * 0.3f * _herolevel, 0f, 0f, true);
                break;
            case HEROSKILL.AxeCrescendo_LB:
                // The value goes in the second argument, and the final flag is false here and for
                // CrossOver_LB but true for every other case. At cost 40 and level 1 this gives
                // 2*40*0.2 + 40*0.3*1*2 = 16 + 24 = 40.
                landBattlePowerPack.SetUpPermanentValueIncrease(0f, doubleFactor * Cost * 0.2f + Cost * 0.3f * _herolevel * doubleFactor, 0f, false);
                break;
            case HEROSKILL.CanonStrike_LB:
                landBattlePowerPack.SetUpBasicPower(0f, Cost * 0.8f + Cost * 0.2f * _herolevel, 0f, true);
                break;
            case HEROSKILL.MoonPull_LB:
                landBattlePowerPack.SetUpBasicPower(0f, Cost * 0.4f + Cost * 0.5f * _herolevel, 0f, true);
                break;
            case HEROSKILL.Nordicalypse_LB:
                landBattlePowerPack.SetUpDebuff(0f, doubleFactor * Cost * 0.2f + Cost * 0.3f * _herolevel * doubleFactor, 0f, true);
                break;
            case HEROSKILL.CrossOver_LB:
                // At cost 33 and level 0 this gives 6.6, and each level adds 26.4.
                landBattlePowerPack.SetUpDebuff(0f, doubleFactor * Cost * 0.1f + Cost * 0.4f * _herolevel * doubleFactor, 0f, false);
                break;
        }

        return landBattlePowerPack;
    }

    /// <summary>
    /// Returns the mana cost of a special, between 30 and 100 for the values shown. The 100 default
    /// applies to unlisted skills and to the cases that only break:
    /// VikingRespawn__VIKINGPARTICLES_LB, GodOfWealthbetterGoldLootDrop,
    /// GodOfArmies_AddPercentageToRecruits_LB and None. GetLandBattleAttackPower converts the
    /// result to float and scales every formula by it, so changing a cost here changes that skill's
    /// power too.
    /// </summary>
    internal static int GetCostForSpecial(HEROSKILL heroskill)
    {
        var result = 100;
        switch (heroskill)
        {
            case HEROSKILL.VikingRespawn__VIKINGPARTICLES_LB:
                break;
            case HEROSKILL.ValkyrieShield__SHIELD_LB:
                result = 50;
                break;
            case HEROSKILL.WindsOfNjord__TRAIL_LB:
                result = 30;
                break;
            case HEROSKILL.EarnPercentMoreResources_LB:
                result = 50;
                break;
            case HEROSKILL.LightningSpecialAttack_LB:
                result = 33;
                break;
            case HEROSKILL.MeteeorStorm_LB:
                result = 60;
                break;
            case HEROSKILL.FloralBarrage_LB:
                result = 50;
                break;
            case HEROSKILL.Trident_Wave_LB:
                result = 30;
                break;
            case HEROSKILL.AxeCrescendo_LB:
                result = 40;
                break;
            case HEROSKILL.MoonPull_LB:
                result = 60;
                break;
            case HEROSKILL.CanonStrike_LB:
                result = 30;
                break;
            case HEROSKILL.RainOfSpiders_LB:
                result = 50;
                break;
            case HEROSKILL.VortextOfShadows_LB:
                result = 60;
                break;
            case HEROSKILL.FireWave_LB:
                result = 40;
                break;
            case HEROSKILL.Nordicalypse_LB:
                result = 40;
                break;
            case HEROSKILL.CrossOver_LB:
                result = 33;
                break;
            case HEROSKILL.GodOfWealthbetterGoldLootDrop:
            case HEROSKILL.GodOfArmies_AddPercentageToRecruits_LB:
            case HEROSKILL.None:
                break;
            case HEROSKILL.GodOfFire_FireSpecialAttack_LB:
                result = 40;
                break;
            case HEROSKILL.GodOfWater_WaterSpecialAttack_LB:
                result = 60;
                break;
        }
        return result;
    }
}
