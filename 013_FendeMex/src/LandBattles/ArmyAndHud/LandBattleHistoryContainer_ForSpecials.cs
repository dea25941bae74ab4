/*
 * Resolves a land battle through the battle simulator while keeping working copies of the player's
 * and enemy's primary attack units. Hero specials used during the fight become enemy kill counts,
 * enemy stat debuffs or pending player buffs, and the player army can be partly restored
 * afterwards. The expected order is StartNeBattle, then DoBattle, then any number of
 * DoSpecialAttack calls, then BattleComplete_ResetUnitHealthFromSpecialAttack. Kill counts are
 * published through the static KillThisManyEnemiesNow list, which each DoBattle recreates. PowerUp
 * buffs wait in BuffToGivePlayer until the next DoBattle merges them in.
 */
using System;
using System.Collections.Generic;

namespace FendeMex.LandBattles.ArmyAndHud
{
    class LandBattleHistoryContainer_ForSpecials
    {
        BeachBattle.BattleSimulator.BattleSimulatorManager battlesimulator;
        int NumberOfEnemies;
        BeachBattle.BattleSimulator.GenericAttackUnit PlayerArmyPVP_PrimaryUnit;
        /// <summary>
        /// Built at DoBattle from the holder's unbuffed army; AddDifference restores player stats
        /// toward these values.
        /// </summary>
        BeachBattle.BattleSimulator.GenericAttackUnit PlayerArmyPVP_PrimaryUnit_AtGameStart_NoBuffs;
        /// <summary>
        /// Working enemy stats: debuff specials lower this unit, and each special compares its
        /// power against its total.
        /// </summary>
        BeachBattle.BattleSimulator.GenericAttackUnit Enemy_attackunit;
        /// <summary>
        /// Collects PowerUp specials; the next DoBattle merges it into the player's primary unit
        /// and then replaces it with an empty unit.
        /// </summary>
        BeachBattle.BattleSimulator.GenericAttackUnit BuffToGivePlayer;
        int playerArmyLANDBATTLE_TotalUnits_IncludingHeroes;
        /// <summary>
        /// Survivor count as the simulator reported it, before any adjustment for specials.
        /// </summary>
        int PlayerUnitsAtEndOfBattle_UnmodifiedFromBattleStart;
        internal static int CureentAliveEnemies, EnemiesKilled, PlayersKilled;
        int EnemiesThatWillBeKilled, PlayersThatWillBeKilled;
        /// <summary>
        /// One entry per special used since the last DoBattle, each holding the number of enemies
        /// it kills, zero included.
        /// </summary>
        internal static List<int> KillThisManyEnemiesNow;
        bool HasDoneSpecialAttack;
        int PlayerUnitsAtStartOfBattle;
        /// <summary>
        /// Static power carried between specials whose kill count rounded to zero; it is added to a
        /// special's power when deciding whether that special beats the enemy total. StartNeBattle
        /// resets it, and so does any special that kills at least one enemy.
        /// </summary>
        static float PowerDebuff_HackForMultipleAttacks;
        /// <summary>
        /// Must precede DoBattle, which uses the simulator and buff unit created here.
        /// </summary>
        public void StartNeBattle()
        {
            battlesimulator = new BeachBattle.BattleSimulator.BattleSimulatorManager();

            
            BuffToGivePlayer = new BeachBattle.BattleSimulator.GenericAttackUnit();

            PowerDebuff_HackForMultipleAttacks = 0f;
        }

        /// <summary>
        /// Overwrites the cached unit total with the controller's live character count whenever the
        /// two differ.
        /// </summary>
        public void VallidateUnitCount(BeachBattle.PVPBattleDisplay.ArmyBoatAndBattle.AttackingGroupController playerAttackingGroupController)
        {
            int UnitCountFromHudAobjects = playerAttackingGroupController.GetNumberOfCharactersAlive();
            if (UnitCountFromHudAobjects != playerArmyLANDBATTLE_TotalUnits_IncludingHeroes)
            {
                playerArmyLANDBATTLE_TotalUnits_IncludingHeroes = UnitCountFromHudAobjects;
            }
        }

      public   bool DoBattle(Game.World.Data.TownName towntoDoBattleIn,
           BeachBattle.BattleSimulator.Army playerArmy,
           out bool WasDraw,
           out int PlayerUnitsRemaining,
           out int EnemyUnitsRemaining,
           BeachBattle.BattleSimulator.Army EnemyArmy,
           out float RamainingPlayerARmyAsPercent,
           out float RemainingEnemyArmyAsPercent,
           PlayerArmyHolder playerarmyholder)
        {
            KillThisManyEnemiesNow = new List<int>();
    

            // Pending buffs are merged into the army passed in, which the simulator then uses, and
            // are then cleared so each buff applies to one battle only.
            playerArmy.PVP_PrimaryUnit.Combine(BuffToGivePlayer);
            BuffToGivePlayer = new BeachBattle.BattleSimulator.GenericAttackUnit();

            PlayerArmyPVP_PrimaryUnit = new BeachBattle.BattleSimulator.GenericAttackUnit();
            PlayerArmyPVP_PrimaryUnit.Combine(playerArmy.PVP_PrimaryUnit);

            PlayerArmyPVP_PrimaryUnit_AtGameStart_NoBuffs = new BeachBattle.BattleSimulator.GenericAttackUnit();
            PlayerArmyPVP_PrimaryUnit_AtGameStart_NoBuffs.Combine(playerarmyholder.CurrentPlayerLandBattleArmy.PVP_PrimaryUnit);

            playerArmyLANDBATTLE_TotalUnits_IncludingHeroes = playerArmy.LANDBATTLE_TotalUnits_IncludingHeroes;

            PlayerUnitsAtStartOfBattle = playerArmyLANDBATTLE_TotalUnits_IncludingHeroes;



            EnemiesThatWillBeKilled = 0;
            PlayersThatWillBeKilled = 0;
            
            
            Enemy_attackunit = new BeachBattle.BattleSimulator.GenericAttackUnit();
            Enemy_attackunit.Combine(EnemyArmy.PVP_PrimaryUnit);
            CureentAliveEnemies = EnemyArmy.LANDBATTLE_TotalUnits_IncludingHeroes;
            HasDoneSpecialAttack = false;
            



            // The simulator's result is fixed here; specials used later change only kill counts,
            // the enemy's working stats and the post-battle restoration.
            bool player_Win = battlesimulator.DoBattle(LandBattleEnvironmentData.LandBattleLocationManager.LandBattleLocation, playerArmy, out WasDraw, out PlayerUnitsRemaining,
             out EnemyUnitsRemaining, EnemyArmy, out RamainingPlayerARmyAsPercent, out RemainingEnemyArmyAsPercent, true);

            PlayerUnitsAtEndOfBattle_UnmodifiedFromBattleStart = PlayerUnitsRemaining;
          
            return player_Win;


        }

        /// <summary>
        /// Turns one hero special into an enemy kill count. Example with no carried power: power 30
        /// against an enemy total of 120 with 20 enemies alive gives a ratio of 0.25 and 5 kills; a
        /// power equal to or above the enemy total kills all 20.
        /// </summary>
        public void DoSpecialAttack(HeroInfo.HeroSpecials.HeroSkillAndLevelPair skillpair)
        {
            
            HasDoneSpecialAttack = true;

            HeroInfo.HeroSpecials.LandBattlePowerPack LandBattlePack = HeroInfo.HeroSpecials.HeroSpecialsLandBattle.GetLandBattleAttackPower(skillpair.heroskill, skillpair.HeroLevel);
            float primaryattackpower = LandBattlePack.GetPrimaryStrength();

            if (LandBattles.LandBattleCombat.EnemyArmyManager.PrimaryStrengthForTheCurrentEnemySquad_UsedInBattleCalculator == LandBattlePack.heroSkillPrimaryType)
            {//Same type - apply doube the attack
                primaryattackpower *= 2f;
            }

            float EnemyActualPower = Enemy_attackunit.GetTotal(); // If less than player power, apply attack to enemy as 1f

            float Actualpower_vsEnemyPower = 1f;
            // Carried power only decides whether the full ratio of 1 applies; below that, the
            // ratio uses this special's power alone. Example: enemy total 100, 10 alive, power 4
            // gives 0.4, which rounds to 0 kills, so 4 is carried; once the carried power reaches
            // 96, the next 4-power special meets 100 and kills all 10.
            if (EnemyActualPower > primaryattackpower + PowerDebuff_HackForMultipleAttacks)
            {
                Actualpower_vsEnemyPower = (primaryattackpower / EnemyActualPower);
            }

            float EnemiesThatWouldBeKilled = CureentAliveEnemies;

            EnemiesThatWouldBeKilled *= Actualpower_vsEnemyPower;

            int EnemiesThatWillBeKilledAdjusted = (int)Math.Round(EnemiesThatWouldBeKilled);

            if (EnemiesThatWillBeKilledAdjusted== 0)
            {
            
                PowerDebuff_HackForMultipleAttacks += primaryattackpower;
            }
            else { PowerDebuff_HackForMultipleAttacks = 0f; }
            // The kill count is recorded first; the debuff below only changes the enemy unit that
            // later specials compare against.
            KillThisManyEnemiesNow.Add(EnemiesThatWillBeKilledAdjusted); 
            // Secondary types other than Debuff and PowerUp only record the kill count.
            if (LandBattlePack.heroSkillSecondaryType == HeroInfo.HeroSpecials.HeroSkillSecondaryType.Debuff)
            {
                DoDamageToEnemyArmy(LandBattlePack, primaryattackpower);

            }
            else if (LandBattlePack.heroSkillSecondaryType == HeroInfo.HeroSpecials.HeroSkillSecondaryType.PowerUp)
            {
                PowerUpPlayer(LandBattlePack, primaryattackpower);
            }

        }

        /// <summary>
        /// Adds the power to the matching buff stat; primary types other than these three add
        /// nothing. The buff reaches the player only at the next DoBattle.
        /// </summary>
        public void PowerUpPlayer(HeroInfo.HeroSpecials.LandBattlePowerPack powerpack,float Power)
        {
            if (powerpack.heroSkillPrimaryType == HeroInfo.HeroSpecials.HeroSkillPrimaryType.Attack_Damage)
            {
                BuffToGivePlayer.AttackDmg += Power;
            }
            else if (powerpack.heroSkillPrimaryType == HeroInfo.HeroSpecials.HeroSkillPrimaryType.Critical)
            {
                BuffToGivePlayer.Critical += Power;
            }
            else if (powerpack.heroSkillPrimaryType == HeroInfo.HeroSpecials.HeroSkillPrimaryType.Evade)
            {
                BuffToGivePlayer.Evade += Power;
            }
        }

        /// <summary>
        /// Acts only if a special was used since DoBattle. It compares the actual end count with
        /// the simulator's count and restores lost stats and units in proportion.
        /// </summary>
        public void BattleComplete_ResetUnitHealthFromSpecialAttack(PlayerArmyHolder playerarmyholder, int ActuallyNumerOfUnitsAtEndOfBattle,
            ArmyAndHud.LB_HealthBars lbhealthbarmanager)
        {
            if (HasDoneSpecialAttack == true)
            {
                HasDoneSpecialAttack = false;

                if (ActuallyNumerOfUnitsAtEndOfBattle == PlayerUnitsAtEndOfBattle_UnmodifiedFromBattleStart)
                {
                    // The counts match, so a flat fifth of each stat gap is restored.
                    AddDifference(playerarmyholder, 0.2f); //Nothing changed
                    
                }
                else
                {

                    // Orginal uses the actual end count and Modified uses the simulator's.
                    // Example: start 50, simulator end 20 (30 casualties), actual end 32 (18
                    // casualties) gives 12 saved, so 12/30 = 0.4 of each stat gap is restored and
                    // 12 units are added to the holder's army.
                    int Orginal_CasualtiesFromScratch = PlayerUnitsAtStartOfBattle - ActuallyNumerOfUnitsAtEndOfBattle;
                    int Modified_CasualtiesFromScratch = PlayerUnitsAtStartOfBattle - PlayerUnitsAtEndOfBattle_UnmodifiedFromBattleStart;

                    float PercentageImprovement = 0f;

                    if (Modified_CasualtiesFromScratch - Orginal_CasualtiesFromScratch > 0)
                    {   
                        //Reduced casaulites
                        PercentageImprovement = (Modified_CasualtiesFromScratch - Orginal_CasualtiesFromScratch) / (float)Modified_CasualtiesFromScratch;
                      
                    }
                    // A negative difference leaves the fraction at 0; the upper clamp also catches
                    // a zero Modified count, where float division gives infinity.
                    if (PercentageImprovement < 0f)
                    {
                        PercentageImprovement = 0f;
                    }
                    else if (PercentageImprovement > 1f)
                    {
                        PercentageImprovement = 1f;
                    }

                    AddDifference(playerarmyholder, PercentageImprovement);


                    // Also applied when negative: if fewer units survived than the simulator
                    // reported, the holder's total drops by the gap while no stats are restored.
                    int choseSurvivingPlayerCountForDeaths = Modified_CasualtiesFromScratch - Orginal_CasualtiesFromScratch;
                    playerarmyholder.CurrentPlayerLandBattleArmy.LANDBATTLE_TotalUnits_IncludingHeroes += choseSurvivingPlayerCountForDeaths;
                    
                }
                lbhealthbarmanager.BattleIsCompleteRevallidateAfterSpecials(ActuallyNumerOfUnitsAtEndOfBattle);
            }

        }
        /// <summary>
        /// For each of attack, critical and evade, if the snapshot exceeds the holder's current
        /// value, adds that fraction of the gap; stats already at or above the snapshot are left
        /// unchanged. Example: snapshot 100, current 60, fraction 0.4 raises the stat to 76.
        /// </summary>
        void AddDifference(PlayerArmyHolder playerarmyholder, float Percentage_ZeroToOne)
        {
            

            float AttackDmgDifference = PlayerArmyPVP_PrimaryUnit_AtGameStart_NoBuffs.AttackDmg - playerarmyholder.CurrentPlayerLandBattleArmy.PVP_PrimaryUnit.AttackDmg;
            if (AttackDmgDifference > 0f)
            {
                playerarmyholder.CurrentPlayerLandBattleArmy.PVP_PrimaryUnit.AttackDmg += AttackDmgDifference * Percentage_ZeroToOne;
            }

            float CriticaDifference = PlayerArmyPVP_PrimaryUnit_AtGameStart_NoBuffs.Critical - playerarmyholder.CurrentPlayerLandBattleArmy.PVP_PrimaryUnit.Critical;
            if (CriticaDifference > 0f)
            {
                playerarmyholder.CurrentPlayerLandBattleArmy.PVP_PrimaryUnit.Critical += CriticaDifference * Percentage_ZeroToOne;
            }
            float EvadeDifference = PlayerArmyPVP_PrimaryUnit_AtGameStart_NoBuffs.Evade - playerarmyholder.CurrentPlayerLandBattleArmy.PVP_PrimaryUnit.Evade;
            if (EvadeDifference > 0f)
            {
                playerarmyholder.CurrentPlayerLandBattleArmy.PVP_PrimaryUnit.Evade += EvadeDifference * Percentage_ZeroToOne;
            }

        }
        
        /// <summary>
        /// Subtracts the full power from the enemy stat matching the skill's primary type, clamped
        /// at 0. Any power beyond that stat's previous value is quartered and taken from the other
        /// two stats. Example: power 50 against Critical 30 sets Critical to 0 and removes 5 from
        /// both attack and evade.
        /// </summary>
        public void DoDamageToEnemyArmy(HeroInfo.HeroSpecials.LandBattlePowerPack powerpack, float Power)
        {
            float PowerOrginal = Power;
            

            if (powerpack.heroSkillPrimaryType == HeroInfo.HeroSpecials.HeroSkillPrimaryType.Attack_Damage)
            {
                Power -= Enemy_attackunit.AttackDmg;

                Enemy_attackunit.AttackDmg -= PowerOrginal;
                if (Enemy_attackunit.AttackDmg < 0f)
                {
                    Enemy_attackunit.AttackDmg = 0f;
                }

            }
            else if (powerpack.heroSkillPrimaryType == HeroInfo.HeroSpecials.HeroSkillPrimaryType.Critical)
            {
                Power -= Enemy_attackunit.Critical;

                Enemy_attackunit.Critical -= PowerOrginal;
                if (Enemy_attackunit.Critical < 0f)
                {
                    Enemy_attackunit.Critical = 0f;
                }

            }
            else if (powerpack.heroSkillPrimaryType == HeroInfo.HeroSpecials.HeroSkillPrimaryType.Evade)
            {
                Power -= Enemy_attackunit.Evade;
                Enemy_attackunit.Evade -= PowerOrginal;
                if (Enemy_attackunit.Evade < 0f)
                {
                    Enemy_attackunit.Evade = 0f;
                }
            }
            // If the primary type matches none of the three, Power stays unreduced and all three
            // flags stay true, so a quarter of the full power comes off every stat.
            if (Power > 0f)
            {
                Power *= 0.25f;

                bool HasHitAttack = true;
                bool HasHitCrit = true;
                bool HasHitEvade = true;

                if (powerpack.heroSkillPrimaryType == HeroInfo.HeroSpecials.HeroSkillPrimaryType.Attack_Damage)
                {

                    HasHitAttack = false;

                }
                else if (powerpack.heroSkillPrimaryType == HeroInfo.HeroSpecials.HeroSkillPrimaryType.Critical)
                {

                    HasHitCrit = false;
                }
                else if (powerpack.heroSkillPrimaryType == HeroInfo.HeroSpecials.HeroSkillPrimaryType.Evade)
                {

                    HasHitEvade = false;
                }

                if (HasHitAttack)
                {
                    Enemy_attackunit.AttackDmg -= Power;
                    if (Enemy_attackunit.AttackDmg < 0f)
                    {
                        Enemy_attackunit.AttackDmg = 0f;
                    }
                }
                if (HasHitCrit)
                {
                    Enemy_attackunit.Critical -= Power;
                    if (Enemy_attackunit.Critical < 0f)
                    {
                        Enemy_attackunit.Critical = 0f;
                    }

                }
                if (HasHitEvade)
                {
                    Enemy_attackunit.Evade -= Power;
                    if (Enemy_attackunit.Evade < 0f)
                    {
                        Enemy_attackunit.Evade = 0f;
                    }
                }
            }

        }
        public void CheckExisitingBattlesAtStartOfNewBattle()
        {


        }
    }
}
