/*
 * Tracks a player's base-camp unit count and turns the player's stored unit strength, equipped
 * weapons and heroes into combat armies for regular battles and PVP. A feature flag picks between
 * two forms of base strength: a GenericAttackUnit or a critical/damage/evade Vector3. The
 * constructor, the strength setup and the V14 save and load all branch on that flag, so it must be
 * the same when saving and when loading. VallidateArmy and GoToWar build armyinBoat, and
 * FullyVallidatePVPArmyForPlayer builds the two PVP armies. All of them finish in
 * SetGenericAttackUnitForArmy, which seeds each army's primary unit with base strength and adds
 * weapon and hero bonuses.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using SEngine;
using FendeMex.BeachBattle.BattleSimulator;
using FendeMex.HeroInfo;
using FendeMex.Weapons;
using FendeMex.BeachBattle;

namespace FendeMex
{
    internal class PlayerArmy
    {
        /// <summary>
        /// The unit total is kept as a long but exposed as an int, and it is the only value
        /// SaveThisPlayerArmyData writes.
        /// </summary>
        long CurrentTotalUnitsInBaseCamp = 0;
        /// <summary>
        /// Static, so one flag is shared by every PlayerArmy; any nonzero change to the unit count
        /// sets it.
        /// </summary>
        internal static bool ResynchTownArmySize = false;

        /// <summary>
        /// armyinBoat is the regular battle army. PVParmy only counts heroes up to the seats built,
        /// while PVParmyMaximumIfAllSeatsBuilt counts every PVP hero.
        /// </summary>
        public Army armyinBoat, PVParmy, PVParmyMaximumIfAllSeatsBuilt;

        public GenericAttackUnit BasicUnitStrength;
        /// <summary>
        /// Packs critical in X, damage in Y and evade in Z, and is filled only when the new
        /// rounding flag is off.
        /// </summary>
        public Vector3 BaseUnitStrength_crit_dam_eva_DEPRICATED_Gone;

        public PlayerArmy()
        {
            // Only the form selected by the flag gets standard values; the other keeps its
            // default.
            if (FlagSettings.UseNewRoundingForAttackUnits == true)
            {
                BasicUnitStrength = new GenericAttackUnit();
                BasicUnitStrength.Critical = UnitData.StandardUnitCritical_Multiplied;
                BasicUnitStrength.AttackDmg = UnitData.StandardUnitDamage_Multiplied;
                BasicUnitStrength.Evade = UnitData.StandardUnitEvade_Multiplied;
            }
            else
            {
                BaseUnitStrength_crit_dam_eva_DEPRICATED_Gone = new Vector3(UnitData.StandardUnitCritical, UnitData.StandardUnitDamage, UnitData.StandardUnitEvade);
            }
        }

        public void AddUnitToArmy(int NumberToGive = 1)
        {
            // Zero returns before the flag is set, while a negative number subtracts units and
            // still sets it.
            if (NumberToGive == 0) return;
            this.CurrentTotalUnitsInBaseCamp += NumberToGive;
            ResynchTownArmySize = true; 
        }

        public int getCurrentTotalUnitsInBaseCamp()
        {
            // Plain cast from long, so in an unchecked context a total beyond int range wraps.
            return (int)CurrentTotalUnitsInBaseCamp;
        }

        #region PVP Army


        public void FullyVallidatePVPArmyForPlayer(Player player, int SeatsBuilt, int MaxSeats)
        {
            // Both armies are rebuilt on every call, and they must be set up before
            // SetGenericAttackUnitForArmy calls SetUp on their primary units.
            this.PVParmy = new Army();
            this.PVParmyMaximumIfAllSeatsBuilt = new Army();
            this.PVParmy.SetArmyForPlayer();
            this.PVParmyMaximumIfAllSeatsBuilt.SetArmyForPlayer();

            SetGenericAttackUnitForArmy(player, true, SeatsBuilt, MaxSeats);

            // Collects (hero id, ascension, evolution) for each PVP slot, skipping slots that hold
            // -1.
            List<Vector3Int> heroesForPVP = new List<Vector3Int>();
            for (int i = 0; i < player.herostatusinfo.HeroesForPVP.Count; i++)
            {
                if (player.herostatusinfo.HeroesForPVP[i] > -1)
                {
                    heroesForPVP.Add(new Vector3Int(
                        player.herostatusinfo.HeroesForPVP[i],
                        player.herostatusinfo.herostatuses[player.herostatusinfo.HeroesForPVP[i]].GetAsscensionLevel(),
                        player.herostatusinfo.herostatuses[player.herostatusinfo.HeroesForPVP[i]].GetEvolutionLevel()));
                }
            }

            // Each entry is (weapon index, current upgrade level, Y of the equipped slot), and
            // slots whose X is -1 are skipped.
            this.PVParmy.weaponsForArmy_WithLevels_AndEvolution = new List<Vector3Int>();
            for (int i = 0; i < player.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes.Count; i++)
            {
                if (player.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[i].X > -1)
                {
                    this.PVParmy.weaponsForArmy_WithLevels_AndEvolution.Add(new Vector3Int(
                        player.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[i].X,
                        player.inventory.weaponsInventory.WeaponInventoryStatus[player.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[i].X].CurrentUpgradeLevel,
                        player.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[i].Y));
                }
            }



            // Both strength forms are passed whatever the flag, so the army receives whichever one
            // was filled.
            this.PVParmy.VallidatePVP_Army(heroesForPVP,
                                            SeatsBuilt,
                                            (int)CurrentTotalUnitsInBaseCamp,
                                            BaseUnitStrength_crit_dam_eva_DEPRICATED_Gone,
                                            BasicUnitStrength);

        }


        #endregion


        public void VallidateArmy(Player player)
        {
            // The boat army is created once and reused on later calls.
            if(armyinBoat == null)
            {
                armyinBoat = new Army();
            }

            armyinBoat.SetArmyForPlayer();

            SetGenericAttackUnitForArmy(player);
        }

        private void SetGenericAttackUnitForArmy(Player player,
                                                 bool IsPVPArmy = false,
                                                 int SeatsBuilt = 0,
                                                 int MaxSeats = 0)
        {
            GenericAttackUnit GenericArmyUnit = new GenericAttackUnit();

             
            if (IsPVPArmy)
            {
                if (FlagSettings.UseNewRoundingForAttackUnits == true)
                {
                    // SetUp takes evade, damage and critical in that order, the reverse of the
                    // order the fields are set in the constructor.
                    PVParmy.PrimaryUnit.SetUp(player.playerarmy.BasicUnitStrength.Evade,
                          player.playerarmy.BasicUnitStrength.AttackDmg,
                          player.playerarmy.BasicUnitStrength.Critical);

                    PVParmyMaximumIfAllSeatsBuilt.PrimaryUnit.SetUp(player.playerarmy.BasicUnitStrength.Evade,
                                              player.playerarmy.BasicUnitStrength.AttackDmg,
                                              player.playerarmy.BasicUnitStrength.Critical);
                }
                else
                {
                    // Reading Z, Y, X turns the packed critical/damage/evade vector into SetUp's
                    // evade, damage, critical order.
                    PVParmy.PrimaryUnit.SetUp(player.playerarmy.BaseUnitStrength_crit_dam_eva_DEPRICATED_Gone.Z,
                          player.playerarmy.BaseUnitStrength_crit_dam_eva_DEPRICATED_Gone.Y,
                          player.playerarmy.BaseUnitStrength_crit_dam_eva_DEPRICATED_Gone.X);

                    PVParmyMaximumIfAllSeatsBuilt.PrimaryUnit.SetUp(player.playerarmy.BaseUnitStrength_crit_dam_eva_DEPRICATED_Gone.Z,
                                              player.playerarmy.BaseUnitStrength_crit_dam_eva_DEPRICATED_Gone.Y,
                                              player.playerarmy.BaseUnitStrength_crit_dam_eva_DEPRICATED_Gone.X);
                }
            }
            else
            {
                if (FlagSettings.UseNewRoundingForAttackUnits == true)
                {
                    armyinBoat.PrimaryUnit.SetUp(player.playerarmy.BasicUnitStrength.Evade,
                          player.playerarmy.BasicUnitStrength.AttackDmg,
                          player.playerarmy.BasicUnitStrength.Critical);
                }
                else
                {
                    // With the old rounding, the boat army uses the UnitData standard values
                    // rather than the stored Vector3.
                    armyinBoat.PrimaryUnit.SetUp(UnitData.StandardUnitEvade,
                              UnitData.StandardUnitDamage,
                              UnitData.StandardUnitCritical);
                }
                  
            }

            // Weapons are added first, so each later hero combine builds on the equipped weapon
            // totals.
            GenericArmyUnit.Combine(GetWeaponStength(player));

            if (IsPVPArmy)
            {
                bool Extracombine = false;
                for (int i = 0; i < player.herostatusinfo.HeroesForPVP.Count; i++)
                {
                    if (player.herostatusinfo.HeroesForPVP[i] > -1)
                    {
                        GenericArmyUnit.Combine(HeroData.GetThisHero((HEROTYPE)player.herostatusinfo.HeroesForPVP[i],
                                                                    player.herostatusinfo.herostatuses[player.herostatusinfo.HeroesForPVP[i]].GetAsscensionLevel(),
                                                                    player.herostatusinfo.herostatuses[player.herostatusinfo.HeroesForPVP[i]].GetEvolutionLevel()));
                    }


                    // When the slot for the last built seat is reached, PVParmy takes the totals
                    // gathered so far. With SeatsBuilt = 2 this fires at i = 1, after the weapons
                    // and slots 0 and 1 are added; with SeatsBuilt of 0 or 1 it fires at i = 0.
                    if (Extracombine == false && i >= SeatsBuilt - 1)
                    {
                        Extracombine = true;
                        PVParmy.PrimaryUnit.Combine(GenericArmyUnit);
                    }
                }

                // If there are fewer PVP slots than seats built, the check never fired, so PVParmy
                // takes the full totals here.
                if(Extracombine == false)
                    PVParmy.PrimaryUnit.Combine(GenericArmyUnit);

                PVParmyMaximumIfAllSeatsBuilt.PrimaryUnit.Combine(GenericArmyUnit);
            }
            else
            {
                // Resets the active special to none first, so a primary hero that is not found and
                // alive leaves no special set.
                HeroActiveSpecialsData.SetUpHeroSpecial(HEROTYPE.None, 0, player);

                if (player.herostatusinfo.herostatuses[player.herostatusinfo.PrimarySelectedHeroID].Getherocollectedstatus() == HeroCollectedState.Found_And_Alive)
                {
                    GenericArmyUnit.Combine(HeroData.GetThisHero((HEROTYPE)player.herostatusinfo.PrimarySelectedHeroID,
                                       player.herostatusinfo.herostatuses[player.herostatusinfo.PrimarySelectedHeroID].GetAsscensionLevel(),
                                       player.herostatusinfo.herostatuses[player.herostatusinfo.PrimarySelectedHeroID].GetEvolutionLevel()));

                    HeroActiveSpecialsData.SetUpHeroSpecial((HEROTYPE)player.herostatusinfo.PrimarySelectedHeroID,
                                       player.herostatusinfo.herostatuses[player.herostatusinfo.PrimarySelectedHeroID].GetAsscensionLevel(),
                                       player);

                }
                armyinBoat.PrimaryUnit.Combine(GenericArmyUnit);
            }

        }

        public GenericAttackUnit GetWeaponStength(Player player)
        {
            GenericAttackUnit GenericWeaponUnit = new GenericAttackUnit();

            // Each in-use entry looks up its upgrade level by indexing the inventory with its
            // weapon enum value, so the entry for each weapon must sit at that index.
            foreach (ActiveWeapon ThisWeapon in player.inventory.weaponsInventory.WeaponInventoryStatus)
            {
                if (ThisWeapon.IsCurrentlyInUse == true)
                {
                    GenericWeaponUnit.Combine(
                        WeaponData.getWeaponPower(ThisWeapon.weapon,
                        player.inventory.weaponsInventory.WeaponInventoryStatus[(int)ThisWeapon.weapon].CurrentUpgradeLevel));
                }
            }

            return GenericWeaponUnit;
        }


        public void GoToWar(int NumberOfUnitsInBoat, Player player, List<Vector2> seatpositions)
        {
            // Replaces any previous boat army with a new one holding the given troop count.
            armyinBoat = new Army();

            armyinBoat.NumberOfStandardTroopsInArmy = NumberOfUnitsInBoat;

            // An empty boat is raised to one troop: 0 becomes 1, while 5 stays 5.
            if (armyinBoat.NumberOfStandardTroopsInArmy == 0)
                armyinBoat.NumberOfStandardTroopsInArmy = 1;

            SetGenericAttackUnitForArmy(player);
        }

        public void SaveThisPlayerArmyData(Writer writer)
        {
            writer.WriteLong("g", CurrentTotalUnitsInBaseCamp);
        }

        public void LoadThisPlayerArmyData(Reader reader, int VersionNumber_ForLoad)
        {
            reader.ReadLong("g", ref CurrentTotalUnitsInBaseCamp);
        }


        public void SaveV14(Writer writer)
        {
            // Writes evade, critical and damage in the new format, and critical, damage and evade
            // (X, Y, Z) in the old one; LoadV14 reads them back in the same order.
            if (FlagSettings.UseNewRoundingForAttackUnits == true)
            {
                writer.WriteFloat("g", BasicUnitStrength.Evade);
                writer.WriteFloat("g", BasicUnitStrength.Critical);
                writer.WriteFloat("g", BasicUnitStrength.AttackDmg);
            }
            else
            {
                writer.WriteFloat("g", BaseUnitStrength_crit_dam_eva_DEPRICATED_Gone.X);
                writer.WriteFloat("g", BaseUnitStrength_crit_dam_eva_DEPRICATED_Gone.Y);
                writer.WriteFloat("g", BaseUnitStrength_crit_dam_eva_DEPRICATED_Gone.Z);
            }
        }

        public void LoadV14(Reader reader)
        { 
            if (FlagSettings.UseNewRoundingForAttackUnits == true)
            {
                BasicUnitStrength = new GenericAttackUnit();
                reader.ReadFloat("g", ref BasicUnitStrength.Evade);
                reader.ReadFloat("g", ref BasicUnitStrength.Critical);
                reader.ReadFloat("g", ref BasicUnitStrength.AttackDmg);

                // Each loaded value is raised to at least its standard multiplied value, so a
                // saved critical below UnitData.StandardUnitCritical_Multiplied comes back as that
                // standard.
                if (BasicUnitStrength.Critical < UnitData.StandardUnitCritical_Multiplied)
                {
                    BasicUnitStrength.Critical = UnitData.StandardUnitCritical_Multiplied;
                }
                if (BasicUnitStrength.AttackDmg < UnitData.StandardUnitDamage_Multiplied)
                {
                    BasicUnitStrength.AttackDmg = UnitData.StandardUnitDamage_Multiplied;
                }
                if (BasicUnitStrength.Evade < UnitData.StandardUnitEvade_Multiplied)
                {
                    BasicUnitStrength.Evade = UnitData.StandardUnitEvade_Multiplied;
                }
            }
            else
            {
                reader.ReadFloat("g", ref BaseUnitStrength_crit_dam_eva_DEPRICATED_Gone.X);
                reader.ReadFloat("g", ref BaseUnitStrength_crit_dam_eva_DEPRICATED_Gone.Y);
                reader.ReadFloat("g", ref BaseUnitStrength_crit_dam_eva_DEPRICATED_Gone.Z);
            }
        }
        
    }
}
