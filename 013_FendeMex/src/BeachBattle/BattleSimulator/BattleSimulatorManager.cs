/*
 * Settles a battle in one calculation from the two armies' PVP_PrimaryUnit totals. Each side's
 * score is its evade times its troop count minus the other side's damage boosted by critical. The
 * higher score wins, and equal scores are a draw. Survivor counts and remaining percentages come
 * from the ratio of summed stat totals, and are then forced to match the outcome.
 */
using System;
using System.Linq;
using FendeMex.BeachBattle;
using FendeMex.Game.World.Data;
using FendeMex.HeroInfo.HeroSpecials;
using FendeMex.LandBattles.LandBattleTutorials;

namespace FendeMex.BeachBattle.BattleSimulator
{
    class BattleSimulatorManager
    {
        /// <summary>
        /// The static copies are reset at every battle. PlayerWon_StaticCop is set true only on a
        /// player win, and PlayerDraw_StaticCop only on a draw.
        /// </summary>
        static internal bool PlayerWon_StaticCop;
        static internal bool PlayerDraw_StaticCop;

        public bool DoBattle(TownName towntoDoBattleIn, Army playerArmy, out bool WasDraw, out int PlayerUnitsThatSurvived, out int EnemyUnitsThatSurvived, Army EnemyArmy, out float RamainingPlayerARmyAsPercent, out float RemainingEnemyArmyAsPercent, bool IsLandBattle = false)
        {
            PlayerUnitsThatSurvived = 0;
            EnemyUnitsThatSurvived = 0;
            RamainingPlayerARmyAsPercent = 1f;
            RemainingEnemyArmyAsPercent = 1f;
        
            // Land battles overwrite both armies' troop counts with their land totals including
            // heroes, which changes the Army objects passed in.
            if(IsLandBattle==true)
            {
                playerArmy.NumberOfStandardTroopsInArmy = playerArmy.LANDBATTLE_TotalUnits_IncludingHeroes;
                EnemyArmy.NumberOfStandardTroopsInArmy = EnemyArmy.LANDBATTLE_TotalUnits_IncludingHeroes;

            }


            bool PlayerWon = false;
            WasDraw = false;

            // The critical multiplier is 1 + 0.33 × (critical − 1) and never drops below 1.
            // Critical 4 gives 1.99, and critical 0.5 gives 1.
            float CritantUpS = 1f + Math.Max((playerArmy.PVP_PrimaryUnit.Critical - 1f) * 0.33f, 0f);


            decimal Player_Damage = (decimal)(playerArmy.PVP_PrimaryUnit.AttackDmg * CritantUpS);
            decimal Enemy_Damnage = (decimal)EnemyArmy.PVP_PrimaryUnit.AttackDmg * (decimal)(1f + Math.Max((EnemyArmy.PVP_PrimaryUnit.Critical - 1f) * 0.33f, 0f));

            decimal Player_EvadeArmyCountMultiplier = (decimal)playerArmy.PVP_PrimaryUnit.Evade * playerArmy.NumberOfStandardTroopsInArmy;
            decimal Enemy_EvadeArmyCountMultiplier = (decimal)EnemyArmy.PVP_PrimaryUnit.Evade * EnemyArmy.NumberOfStandardTroopsInArmy;

            // For example, player evade 2 with 10 troops gives 20. Enemy damage 5 with critical 4
            // gives 9.95. The player scores 10.05.
            float Player_BattleScore = (float)(Player_EvadeArmyCountMultiplier - Enemy_Damnage);
            float Enemy_BattleScore = (float)(Enemy_EvadeArmyCountMultiplier - Player_Damage);


            PlayerWon_StaticCop = false;
            PlayerDraw_StaticCop = false;

            if (Player_BattleScore > Enemy_BattleScore)
            {
                PlayerWon = true;
                PlayerWon_StaticCop = true;
            }
            else if (Player_BattleScore < Enemy_BattleScore)
            {
                PlayerWon = false;

                PlayerWon_StaticCop = false;
            }
            else
            {
                WasDraw = true;
                PlayerDraw_StaticCop = true;
            }

            // For example, a player total of 30 against 20 leaves the player 1 − 20/30 ≈ 0.33 and
            // the enemy 1 − 30/20 = −0.5. A negative enemy value is only raised when the player
            // loses.
            float PlayerArmyPowerTotal = playerArmy.PVP_PrimaryUnit.AttackDmg + playerArmy.PVP_PrimaryUnit.Critical + playerArmy.PVP_PrimaryUnit.Evade;
            float OponentArmyPowerTotal = EnemyArmy.PVP_PrimaryUnit.AttackDmg + EnemyArmy.PVP_PrimaryUnit.Critical + EnemyArmy.PVP_PrimaryUnit.Evade;
            
            if(PlayerArmyPowerTotal<=0)
            {
                PlayerArmyPowerTotal = 0;
                RamainingPlayerARmyAsPercent=0;
            }    
            else
            RamainingPlayerARmyAsPercent = 1-(OponentArmyPowerTotal / PlayerArmyPowerTotal);

            if (OponentArmyPowerTotal <= 0)
            {
                OponentArmyPowerTotal = 0; 
                RemainingEnemyArmyAsPercent = 0;
            }
            else
                RemainingEnemyArmyAsPercent = 1- (PlayerArmyPowerTotal / OponentArmyPowerTotal);

            // On a player loss the enemy keeps at least 10 percent, and any non-negative player
            // percentage drops to 0.
            if (PlayerWon == false && (RemainingEnemyArmyAsPercent <= 0))
                RemainingEnemyArmyAsPercent = .1f;

            if (PlayerWon == false && RamainingPlayerARmyAsPercent >= 0)
                RamainingPlayerARmyAsPercent = 0;

            float EnemyAsPercentOfPlayerForValidation = OponentArmyPowerTotal / PlayerArmyPowerTotal;
            // For example, 10 troops with an enemy ratio of 0.667 leave 3.33, which rounds to 3.
            // Math.Round rounds halves to even by default, so 2.5 gives 2.
            PlayerUnitsThatSurvived = (int)Math.Round((double)(playerArmy.NumberOfStandardTroopsInArmy -
                (playerArmy.NumberOfStandardTroopsInArmy * EnemyAsPercentOfPlayerForValidation)));


            float PlayerAsPercentOfEnemeyForValidation = PlayerArmyPowerTotal / OponentArmyPowerTotal;
            EnemyUnitsThatSurvived = (int)Math.Round((double)(EnemyArmy.NumberOfStandardTroopsInArmy -
                (EnemyArmy.NumberOfStandardTroopsInArmy * PlayerAsPercentOfEnemeyForValidation)));


            if (WasDraw == true)
                PlayerUnitsThatSurvived = (int)(playerArmy.NumberOfStandardTroopsInArmy * .5f); //so they know how many they have lost. 

            if (PlayerUnitsThatSurvived < 0)
                PlayerUnitsThatSurvived = 0;
            if (EnemyUnitsThatSurvived < 0)
                EnemyUnitsThatSurvived = 0;

            // The winner keeps its computed survivors and the loser gets 0. A draw sets both sides
            // to 1, replacing the half-army value above.
            if (PlayerWon == true)
            {
                EnemyUnitsThatSurvived = 0;
            }
            else if (WasDraw == false)
            {
                PlayerUnitsThatSurvived = 0;
            }
            else
            {
                EnemyUnitsThatSurvived = 1;
                PlayerUnitsThatSurvived = 1;
            }


            // Guarantees the winner at least one survivor when the computed count rounded to zero.
            if (PlayerUnitsThatSurvived == 0 && EnemyUnitsThatSurvived == 0)
            {
                if (PlayerWon == true)
                {
                    PlayerUnitsThatSurvived = 1;
                }
                else if (WasDraw == false)
                {
                    EnemyUnitsThatSurvived = 1;
                }

            }


            return PlayerWon;
        }

    }
}
