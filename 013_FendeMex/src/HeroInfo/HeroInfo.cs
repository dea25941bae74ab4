/*
 * Holds a hero's static description: its skill list, its minimum and maximum attack stats, its
 * rarity and its discovery tier. HeroInfoPack builds both GenericAttackUnit stat blocks in its
 * constructor, scaled by ten when the rounding flag is on, and DoesHeroHaveThisSkill searches the
 * skill list. SimpleSpecialData is the active flag and value pair stored in the hero specials
 * table.
 */
using System;
using System.Collections.Generic;


using FendeMex.BeachBattle.BattleSimulator;

namespace FendeMex.HeroInfo
{
    class HeroInfoPack
    {
        public List<HeroSkillAndStats> heroskills;
        public GenericAttackUnit HeroAttackStatsMin;
        public GenericAttackUnit HeroAttackStatsMax;
        public int Rarity;
        public int DiscoveryTeir_WillNotAppearUntilMostOfTheHeroesInLowerTiers_HaveBeenDiscovered;

        public HeroInfoPack(int _Rarity, int _DiscoveryTeir_WillNotAppearUntilMostOfTheHeroesInLowerTiers_HaveBeenDiscovered, int EvaMin, int AtkMin, int CritMin, int EvaMax, int AtkMax, int CritMax)
        {
            DiscoveryTeir_WillNotAppearUntilMostOfTheHeroesInLowerTiers_HaveBeenDiscovered = _DiscoveryTeir_WillNotAppearUntilMostOfTheHeroesInLowerTiers_HaveBeenDiscovered;
            Rarity = _Rarity;
            heroskills = new List<HeroSkillAndStats>();
            HeroAttackStatsMin = new GenericAttackUnit();
            HeroAttackStatsMax = new GenericAttackUnit();

            // With the flag on, each stat is multiplied by ten. The inputs are integers, so
            // Math.Ceiling never changes the result, and an AtkMin of 3 becomes 30.
            if (FlagSettings.UseNewRoundingForAttackUnits == true)
            {
                HeroAttackStatsMin.SetUp( (float)Math.Ceiling(EvaMin * 10.0), (float)Math.Ceiling(AtkMin * 10.0), (float)Math.Ceiling(CritMin * 10.0));
                HeroAttackStatsMax.SetUp( (float)Math.Ceiling(EvaMax * 10.0), (float)Math.Ceiling(AtkMax * 10.0), (float)Math.Ceiling(CritMax * 10.0));
            }
            else
            {
                HeroAttackStatsMin.SetUp(EvaMin, AtkMin, CritMin);
                HeroAttackStatsMax.SetUp(EvaMax, AtkMax, CritMax);
            }
        }

        /// <summary>
        /// Returns the stored SkillValue, not the level-scaled GetSkillValue. The scan continues
        /// after a match, so a duplicated skill reports its last entry; an absent skill returns
        /// false with SkillValue 0.
        /// </summary>
        public bool DoesHeroHaveThisSkill(HEROSKILL _heroskill, out float SkillValue)
        {
            SkillValue = 0;

            bool HeroHasSkill = false;

            for (int i = 0; i < heroskills.Count; i++)
            {
                if (heroskills[i].heroskill == _heroskill)
                {
                    SkillValue = heroskills[i].SkillValue;
                    HeroHasSkill = true;
                }
            }

            return HeroHasSkill;
        }

    }

    class SimpleSpecialData
    {
        public bool IsActive;
        public float Value;
    }
}
