/*
 * Holds one side's combat stats as GenericAttackUnit totals. BasicUnit holds per-troop defaults,
 * PrimaryUnit copies them for the player, and PVP_PrimaryUnit is the summed strength the battle
 * simulator compares. VallidateLandBattleArmy builds the player's total from heroes, equipped
 * weapons and troop count. VallidatePVP_Army builds a total from seat-limited heroes, troops and a
 * weapon list, and AddPVP_Ally_ToPower adds an ally's total built that way.
 * FlagSettings.UseNewRoundingForAttackUnits chooses between the ten-times-larger stat scale and
 * the plain one throughout.
 */
using Microsoft.Xna.Framework;
using SEngine;
using System.Collections.Generic;
using FendeMex.HeroInfo;
using FendeMex.HeroInfo.HeroSpecials;
using FendeMex.LandBattles.LandBattleTutorials;
using FendeMex.PVPRaid.Oponent;
using FendeMex.Weapons;

namespace FendeMex.BeachBattle.BattleSimulator
{
    class Army
    {
        //--------------------------player first
        //special weapons with levels. . 
        public List<Vector3Int> weaponsForArmy_WithLevels_AndEvolution;

        /// <summary>
        /// Starts at 1. DoBattle replaces it with the land-battle total for land battles.
        /// </summary>
        public int NumberOfStandardTroopsInArmy;

        //post PVP calculations 
        public int PVP_NumberOfUnitsInArmyIncludingHeroes_AfterSeatCull;

        public GenericAttackUnit PrimaryUnit;
        public GenericAttackUnit BasicUnit;

        public GenericAttackUnit PVP_PrimaryUnit;

        public int TotalPVP_ArmySizeIncludingHeroes;
        public List<Vector3Int> HeroesInThisArmy_AndLevels;

        public int LANDBATTLE_TotalUnits_IncludingHeroes;

        /// <summary>
        /// Under new rounding every basic stat is 5, otherwise 0.5, taken from UnitData.
        /// </summary>
        public Army()
        {
            NumberOfStandardTroopsInArmy = 1;
            weaponsForArmy_WithLevels_AndEvolution = new List<Vector3Int>();
            PrimaryUnit = new GenericAttackUnit();
            BasicUnit = new GenericAttackUnit();

            if (FlagSettings.UseNewRoundingForAttackUnits == true)
            {
                BasicUnit.AttackDmg = UnitData.StandardUnitDamage_Multiplied;
                BasicUnit.Evade = UnitData.StandardUnitEvade_Multiplied;
                BasicUnit.Critical = UnitData.StandardUnitCritical_Multiplied;
            }
            else
            {
                BasicUnit.AttackDmg = UnitData.StandardUnitDamage;
                BasicUnit.Evade = UnitData.StandardUnitEvade;
                BasicUnit.Critical = UnitData.StandardUnitCritical;
            }

        }
        public void SetArmyForPlayer()
        {
            PrimaryUnit.AttackDmg = BasicUnit.AttackDmg;
            PrimaryUnit.Evade = BasicUnit.Evade;
            PrimaryUnit.Critical = BasicUnit.Critical;
        }

        /// <summary>
        /// Deployable troops are capped by the units in base camp, and then land-battle heroes are
        /// added. For example, a tower allowing 12 with 8 in camp and 2 heroes gives 10.
        /// </summary>
        public void CheckLandBattleUnitCount(Player player)
        {
            LANDBATTLE_TotalUnits_IncludingHeroes = player.siegetowerstatus.GetNumberOfTroopsThatCanBeDeployed();

            if (player.playerarmy.getCurrentTotalUnitsInBaseCamp() < LANDBATTLE_TotalUnits_IncludingHeroes)
                LANDBATTLE_TotalUnits_IncludingHeroes = player.playerarmy.getCurrentTotalUnitsInBaseCamp(); 
 
            LANDBATTLE_TotalUnits_IncludingHeroes +=player.herostatusinfo.HeroesForLandBattles.Count;
        }
        /// <summary>
        /// Changes the player's hero list directly. During the first-play tutorial it is replaced
        /// by hero 0. An empty list gets the primary selected hero, or hero 0 when that ID is -1.
        /// </summary>
        internal static Army VallidateLandBattleArmy(Player player)
        {
            //this works for boat battles AND land battles now 

            if (LandTutorialChecker.landbattletutorialtyoe== NEWTUTORIALS.LandBattle_FirstPlay_GiveBigArmy)
            {
                player.herostatusinfo.HeroesForLandBattles = new List<int>();
                player.herostatusinfo.HeroesForLandBattles.Add(0);
            }
           
            if (player.herostatusinfo.HeroesForLandBattles.Count == 0)
            {
                if (player.herostatusinfo.PrimarySelectedHeroID != -1)
                    player.herostatusinfo.HeroesForLandBattles.Add(player.herostatusinfo.PrimarySelectedHeroID);
                else
                    player.herostatusinfo.HeroesForLandBattles.Add(0);
            }


            Army playerarmy = new Army();
            playerarmy.CheckLandBattleUnitCount(player);

            // The total is built by adding, in order, hero stats, equipped weapon stats and scaled
            // troop stats.
            playerarmy.PVP_PrimaryUnit = new GenericAttackUnit();
            playerarmy.PVP_PrimaryUnit.Combine(GetHeroListAsAttackUnit(player.herostatusinfo.HeroesForLandBattles, player));
            playerarmy.PVP_PrimaryUnit.Combine(GetPlayersCurrentWeaponsAsGnericAttackUnit(player));


            int armysizeforland = player.siegetowerstatus.GetNumberOfTroopsThatCanBeDeployed();
            if (armysizeforland > player.playerarmy.getCurrentTotalUnitsInBaseCamp())
                armysizeforland = player.playerarmy.getCurrentTotalUnitsInBaseCamp();


            // The tutorial bonus of 15 is added after the base-camp cap, so it can exceed the
            // units in camp.
            if (LandTutorialChecker.landbattletutorialtyoe == NEWTUTORIALS.LandBattle_FirstPlay_GiveBigArmy)
                armysizeforland += 15;

            GenericAttackUnit tempguy = new GenericAttackUnit();

            if (FlagSettings.UseNewRoundingForAttackUnits == true)
            {
                // Each basic stat is multiplied by the troop count. For example, 10 troops at
                // damage 5 add 50 damage.
                tempguy.AttackDmg = player.playerarmy.BasicUnitStrength.AttackDmg * armysizeforland;
                tempguy.Critical = player.playerarmy.BasicUnitStrength.Critical * armysizeforland;
                tempguy.Evade = player.playerarmy.BasicUnitStrength.Evade * armysizeforland;
            }
            else
            {
                // The deprecated vector is read here as X critical, Y damage, Z evade.
                tempguy.Critical = player.playerarmy.BaseUnitStrength_crit_dam_eva_DEPRICATED_Gone.X * armysizeforland;
                tempguy.AttackDmg = player.playerarmy.BaseUnitStrength_crit_dam_eva_DEPRICATED_Gone.Y * armysizeforland;
                tempguy.Evade = player.playerarmy.BaseUnitStrength_crit_dam_eva_DEPRICATED_Gone.Z * armysizeforland;
            }
            playerarmy.PVP_PrimaryUnit.Combine(tempguy);


            return playerarmy;
        }

        public HeroSkillPrimaryType GettPrimaryStrength_FromPrimaryPVPUnit()
        {
           return GetPrimaryStrength(PVP_PrimaryUnit);
        }

        public HeroSkillPrimaryType GettPrimaryStrength_FromPrimaryUnit()
        {
            return GetPrimaryStrength(PrimaryUnit);
        }
        /// <summary>
        /// Picks the largest stat. Ties go to damage over critical, and to damage or critical over
        /// evade. For example, damage 5, critical 5 and evade 4 gives Attack_Damage, while damage
        /// 3, critical 6 and evade 6 gives Critical.
        /// </summary>
        HeroSkillPrimaryType GetPrimaryStrength(GenericAttackUnit UnitToCheck)
        {
            HeroSkillPrimaryType heroSkillPrimaryType = HeroSkillPrimaryType.Attack_Damage;

            if (UnitToCheck.AttackDmg >= UnitToCheck.Critical)
            {
                if(UnitToCheck.AttackDmg< UnitToCheck.Evade)
                    heroSkillPrimaryType = HeroSkillPrimaryType.Evade;
            }
            else
            {
                heroSkillPrimaryType = HeroSkillPrimaryType.Critical;
                if (UnitToCheck.Critical < UnitToCheck.Evade)
                    heroSkillPrimaryType = HeroSkillPrimaryType.Evade;
            }


            return heroSkillPrimaryType;
        }

        public void AddPVP_Ally_ToPower(PlayerPVPInfo pvpinfo)
        {
            // A temporary Army is built from the ally's data, and only its PVP_PrimaryUnit is
            // added to this army.
            Army allyarmy = new Army();
            allyarmy.weaponsForArmy_WithLevels_AndEvolution = pvpinfo.AllyWeaponsAndLevels;
            allyarmy.VallidatePVP_Army(pvpinfo.AllyHeroesAndLevels, pvpinfo.AllyBoatSeats, pvpinfo.AllyStandardVikings, pvpinfo.GetAlly_BasicUnitStats_Float(),pvpinfo.GetAlly_BasicUnitStats_GenericAttackUnit());

            PVP_PrimaryUnit.Combine(allyarmy.PVP_PrimaryUnit);
        }

        internal static GenericAttackUnit GetHeroListAsAttackUnit(List<int> Heroes, Player player)
        {
            GenericAttackUnit runningboatheroscombined = new GenericAttackUnit();

            for (int i = 0; i < Heroes.Count; i++)
            {
                // Hero IDs index herostatuses directly to get each hero's ascension and evolution
                // levels.
                GenericAttackUnit tempole = HeroData.GetThisHero((HEROTYPE)Heroes[i], player.herostatusinfo.herostatuses[Heroes[i]].GetAsscensionLevel(), player.herostatusinfo.herostatuses[Heroes[i]].GetEvolutionLevel());
                runningboatheroscombined.Combine(tempole);
            }

            return runningboatheroscombined;
        }

        internal static GenericAttackUnit GetPlayersCurrentWeaponsAsGnericAttackUnit(Player player)
        {
            GenericAttackUnit PlayerWeapons_CombinedGenericAttackUnit = new GenericAttackUnit();
            for (int i = 0; i < player.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes.Count; i++)
            {
                // X is the weapon index. Values below zero mark an empty slot and are skipped.
                if(player.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[i].X >-1)
                {
                    PlayerWeapons_CombinedGenericAttackUnit.Combine(WeaponData.getWeaponPower((Weapon)player.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[i].X, player.inventory.weaponsInventory.WeaponInventoryStatus[player.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[i].X].CurrentUpgradeLevel));
                }   
            }
            return PlayerWeapons_CombinedGenericAttackUnit;
        }
        /// <summary>
        /// Replaces PVP_PrimaryUnit and rebuilds it from troops, then heroes, then weapons.
        /// </summary>
        public void VallidatePVP_Army(List<Vector3Int> HerosAndLevels, int MaximumAvailableSeats, int TotalNormalVikings, Vector3 BasisScatsForUnit_Depricated, GenericAttackUnit BasicUnitStrength)
        {
            PVP_NumberOfUnitsInArmyIncludingHeroes_AfterSeatCull = 0;
            PVP_PrimaryUnit = new GenericAttackUnit(); //key

            // Seats left after heroes, floored at zero and capped by the available vikings. For
            // example, 10 seats, 3 heroes and 12 vikings give 7, while 15 seats, 2 heroes and 4
            // vikings give 4.
            int MaxStandardVikings = MaximumAvailableSeats - HerosAndLevels.Count;
            if (MaxStandardVikings < 0)
                MaxStandardVikings = 0;  

            if (TotalNormalVikings < MaxStandardVikings)
                MaxStandardVikings = TotalNormalVikings;

            // 10 seats, 3 heroes and 12 vikings give min(10, 15) = 10.
            PVP_NumberOfUnitsInArmyIncludingHeroes_AfterSeatCull = MathStuff.MinInt(MaximumAvailableSeats, HerosAndLevels.Count + TotalNormalVikings);

            if (FlagSettings.UseNewRoundingForAttackUnits == true)
            {
                PVP_PrimaryUnit.AttackDmg += BasicUnitStrength.AttackDmg * MaxStandardVikings;
                PVP_PrimaryUnit.Critical += BasicUnitStrength.Critical * MaxStandardVikings;
                PVP_PrimaryUnit.Evade += BasicUnitStrength.Evade * MaxStandardVikings;
            }
            else
            {
                // The deprecated vector is read here as X damage, Y critical, Z evade.
                PVP_PrimaryUnit.AttackDmg += BasisScatsForUnit_Depricated.X * MaxStandardVikings;
                PVP_PrimaryUnit.Critical += BasisScatsForUnit_Depricated.Y * MaxStandardVikings;
                PVP_PrimaryUnit.Evade += BasisScatsForUnit_Depricated.Z * MaxStandardVikings;
            }


            // Set to the full viking count. The hero loop below does not add to it.
            TotalPVP_ArmySizeIncludingHeroes = TotalNormalVikings;
            for (int i = 0; i < HerosAndLevels.Count; i++)
            {
                // Only the first MaximumAvailableSeats heroes in the list are counted.
                if (i < MaximumAvailableSeats) //make sure they arent trying to glitch and have more heroes than seats
                {
                    GenericAttackUnit tempole = HeroData.GetThisHero((HEROTYPE)HerosAndLevels[i].X, HerosAndLevels[i].Y, HerosAndLevels[i].Z);
                    PVP_PrimaryUnit.Combine(tempole);
                }
            }

            // Each entry's X is the weapon and Y its level. Z is not read here.
            for (int i = 0; i < weaponsForArmy_WithLevels_AndEvolution.Count; i++)
            {
                GenericAttackUnit weaponArmy = WeaponData.getWeaponPower((Weapon)weaponsForArmy_WithLevels_AndEvolution[i].X,weaponsForArmy_WithLevels_AndEvolution[i].Y);
                PVP_PrimaryUnit.Combine(weaponArmy);
            }
        }


    }
}
