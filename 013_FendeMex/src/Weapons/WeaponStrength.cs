/*
 * Stores a weapon's starting and maximum defense, attack and critical values and turns them into a
 * battle attack unit for any upgrade level by linear interpolation. A flag can rescale all six
 * values by ten at construction, before any level is asked for.
 */
using System;
using System.Linq;

using Microsoft.Xna.Framework;

using BattleSimulator = FendeMex.BeachBattle.BattleSimulator;

namespace FendeMex.Weapons
{
    class WeaponStrength
    {
        float Defense;
        float AttackDmg;
        float Critical;

        float MaxDefense;
        float MaxAttackDmg;
        float MaxCritical;

        //this stores the rarity from black hand when weapon strength is defined by the black hand Army
        public Gashapon.BlackHandGachaGenerator.RarityDropType rarity;

        public WeaponStrength(float _Defence, float _Damage, float _Critical, float _MaxDefense, float _MaxAttackDmg, float _MaxCritical, Gashapon.BlackHandGachaGenerator.RarityDropType _rarity)
        {
            this.Defense = _Defence;
            this.AttackDmg = _Damage;
            this.Critical = _Critical;

            this.MaxDefense = _MaxDefense;
            this.MaxAttackDmg = _MaxAttackDmg;
            this.MaxCritical = _MaxCritical;

            rarity = _rarity;

            // Values are multiplied by 10 and rounded up, except the starting critical, which
            // rounds to nearest: a defense of 1.23 becomes 13, while a critical of 1.24 becomes
            // 12.
            if (FlagSettings.UseNewRoundingForAttackUnits == true)
            { 
                this.Defense        = (float)Math.Ceiling(this.Defense * 10f);
                this.AttackDmg      = (float)Math.Ceiling(this.AttackDmg * 10f);
                this.Critical       = (float)Math.Round(this.Critical * 10f);
                
                this.MaxDefense     = (float)Math.Ceiling(this.MaxDefense * 10f);
                this.MaxAttackDmg   = (float)Math.Ceiling(this.MaxAttackDmg * 10f);
                this.MaxCritical    = (float)Math.Ceiling(this.MaxCritical * 10f);
            }            
        }

        public BattleSimulator.GenericAttackUnit GetWeaponAtLevel(float LevelToGet)
        {
            BattleSimulator.GenericAttackUnit au = new BattleSimulator.GenericAttackUnit();

            // Each stat moves in equal steps from its start toward its maximum; with defense 10,
            // max 30 and, say, 10 upgrade levels, level 5 gives 10 + 20 / 10 * 5 = 20, and levels
            // above the level count go past the maximum.
            au.SetUp(   this.Defense + (this.MaxDefense - this.Defense) / WeaponData.MaxNumberOfLevelsForWeaponUpgrades * LevelToGet,
                        this.AttackDmg + (this.MaxAttackDmg - this.AttackDmg) / WeaponData.MaxNumberOfLevelsForWeaponUpgrades * LevelToGet,
                        this.Critical + (this.MaxCritical - this.Critical) / WeaponData.MaxNumberOfLevelsForWeaponUpgrades * LevelToGet);

            return au;
        }        
    }
}
