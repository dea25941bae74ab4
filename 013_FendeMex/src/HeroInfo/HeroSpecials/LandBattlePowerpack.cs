/*
 * Describes one hero power for land battles: its mana cost, its hero level and three
 * GenericAttackUnit slots. The slots hold a standalone attack, a permanent boost to the player
 * army and a debuff, and each has a flag for multiplying by unit count. Each SetUp method fills
 * one slot, sets the secondary type to match and passes that slot to setHeroSkill, which picks the
 * primary type and PrimaryPower from it. If several SetUp methods are called, the types from the
 * last call remain, while earlier slots keep their values.
 */
using System.Collections.Generic;
using FendeMex.BeachBattle.BattleSimulator;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using FendeMex.GenericUI;
namespace FendeMex.HeroInfo.HeroSpecials
{
    class LandBattlePowerPack
    {
        public GenericAttackUnit StandAloneAttack_BaseUnitToForStandAloneUse;
        public bool StandAloneAttack_IsMultipliedBUnits;

        public GenericAttackUnit BaseVauesToPermanentlyAddToPlayerArmy;
        public bool BaseVauesToPermanentlyAddToPlayerArmyIsMultipliedByUnits;

        public GenericAttackUnit DebuffValues;
        public bool Debuff_IsMultipliedByEnemyUnits;

        int XPGenerated;
        public List<AttackChainPair> attack_history_ForDamageOrXPBonus;
        public float AttackPowerBonus;
        float PrimaryPower;

        public float CostInMana;
        public HeroSkillPrimaryType heroSkillPrimaryType;
        public HeroSkillSecondaryType heroSkillSecondaryType;
        public int HeroLevel;
        /// <summary>
        /// Creates all three slots up front, so each SetUp method can write into its slot directly.
        /// </summary>
        public LandBattlePowerPack(float ManaCost, int _HeroLevel)
        {
            HeroLevel = _HeroLevel;
            CostInMana = ManaCost;
            StandAloneAttack_BaseUnitToForStandAloneUse = new GenericAttackUnit();
            BaseVauesToPermanentlyAddToPlayerArmy = new GenericAttackUnit();
            DebuffValues = new GenericAttackUnit();
        }

        /// <summary>
        /// Returns the value chosen by the last setHeroSkill call, or 0 if no SetUp method has run
        /// yet.
        /// </summary>
        public float GetPrimaryStrength()
        {
            return PrimaryPower;
        }


        public float GetmanaCostSpent()
        {
            return CostInMana;
        }
        /// <summary>
        /// Fills DebuffValues and the debuff flag, then derives the primary type from them.
        /// </summary>
        public void SetUpDebuff(float _Evade, float _Damage, float _Critical, bool IsMultipliedByUnits)
        {
            DebuffValues.SetUp(_Evade, _Damage, _Critical);
            Debuff_IsMultipliedByEnemyUnits = IsMultipliedByUnits;
            heroSkillSecondaryType = HeroSkillSecondaryType.Debuff;
            setHeroSkill(DebuffValues);
        }

        /// <summary>
        /// Fills the standalone-attack slot and its flag, marks the secondary type as Attack, then
        /// derives the primary type from that slot.
        /// </summary>
        public void SetUpBasicPower(float _Evade, float _Damage, float _Critical, bool IsMultipliedByUnits)
        {
            StandAloneAttack_BaseUnitToForStandAloneUse.SetUp(_Evade,_Damage,_Critical);
            StandAloneAttack_IsMultipliedBUnits = IsMultipliedByUnits;
            heroSkillSecondaryType = HeroSkillSecondaryType.Attack;
            setHeroSkill(StandAloneAttack_BaseUnitToForStandAloneUse);
        }

        /// <summary>
        /// Fills the permanent-increase unit and its flag, then derives the primary type from them.
        /// </summary>
        public void SetUpPermanentValueIncrease(float _Evade, float _Damage, float _Critical, bool IsMultipliedByUnits)
        {
            BaseVauesToPermanentlyAddToPlayerArmy.SetUp(_Evade, _Damage, _Critical);
            BaseVauesToPermanentlyAddToPlayerArmyIsMultipliedByUnits = IsMultipliedByUnits;
            heroSkillSecondaryType = HeroSkillSecondaryType.PowerUp;
            setHeroSkill(BaseVauesToPermanentlyAddToPlayerArmy);
        }

        /// <summary>
        /// Later checks override earlier ones, so Evade wins over Critical, which wins over
        /// AttackDmg. For example, evade 0, damage 5 and critical 2 give Critical with power 2. If
        /// no value is above zero, the type and power keep whatever they held before.
        /// </summary>
        void setHeroSkill(GenericAttackUnit unit)
        {
            if (unit.AttackDmg > 0f)
            {
                heroSkillPrimaryType = HeroSkillPrimaryType.Attack_Damage;
                PrimaryPower = unit.AttackDmg;
            }

            if (unit.Critical > 0f)
            {
                heroSkillPrimaryType = HeroSkillPrimaryType.Critical;
                PrimaryPower = unit.Critical;
            }

            if (unit.Evade > 0f)
            {
                heroSkillPrimaryType = HeroSkillPrimaryType.Evade;
                PrimaryPower = unit.Evade;
            }
        }
    }
}
