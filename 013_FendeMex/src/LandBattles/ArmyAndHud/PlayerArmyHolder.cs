/*
 * Holds the player's land-battle army in three forms: the working army from
 * Army.VallidateLandBattleArmy, a snapshot of its primary unit taken at construction, and a buffed
 * copy that is rebuilt from the working army. SetBuffArmy adds any extra vikings the battle bar
 * has spawned since its last call, then rebuilds the buffed copy with the battle bar's damage,
 * evade and critical multipliers. SetCharactersForDeath_UsingBattlePercent shrinks the working
 * army to the surviving fraction and then calls SetBuffArmy, so the buffed copy always follows the
 * latest losses.
 */
using System;
using FendeMex.BeachBattle.BattleSimulator;
using FendeMex.LandBattles.BattleBar;
using BattleBarIcons = FendeMex.LandBattles.BattleBar.BattleBarIcons;

namespace FendeMex.LandBattles.ArmyAndHud
{
	internal class PlayerArmyHolder
	{
		public Army CurrentPlayerLandBattleArmy;

		public Army CurrentPlayerLandBattleArmy_AtStartOfGame;

		public Army CurrentPlayerLandBattleArmyWithBuffs;

		public int HeroesAlive;

		public int VikingsAlive;

		/// <summary>
		/// Highest ExtraVikingsSpawned already folded into the working army. Because of it, each
		/// spawned viking is added only once across repeated SetBuffArmy calls.
		/// </summary>
		private int VikingsAddedFromBar;

		public int playerarmysizeatStartOfGame_Plus_newRecruits;

		public PlayerArmyHolder(Player player)
		{
			this.CurrentPlayerLandBattleArmy = Army.VallidateLandBattleArmy(player);
			this.SetBuffArmy(player);
			this.CurrentPlayerLandBattleArmy_AtStartOfGame = new Army();
			this.CurrentPlayerLandBattleArmy_AtStartOfGame.PVP_PrimaryUnit = new GenericAttackUnit();
			// Combining into a new, empty GenericAttackUnit keeps the snapshot a separate object
			// from the live primary unit, which later battles scale down.
			this.CurrentPlayerLandBattleArmy_AtStartOfGame.PVP_PrimaryUnit.Combine(this.CurrentPlayerLandBattleArmy.PVP_PrimaryUnit);
			this.playerarmysizeatStartOfGame_Plus_newRecruits = this.CurrentPlayerLandBattleArmy.LANDBATTLE_TotalUnits_IncludingHeroes;
		}

		/// <summary>
		/// The unit count is set directly, while the stats are scaled. Example: AttackDmg 200 with
		/// 0.25 left gives 50. The Math.Max calls keep the stats from going below zero if the
		/// percent is negative.
		/// </summary>
		public void SetCharactersForDeath_UsingBattlePercent(float PercentLeftAliveOfCurrent, int NumberLeftAlive, Player player)
		{
			this.CurrentPlayerLandBattleArmy.LANDBATTLE_TotalUnits_IncludingHeroes = NumberLeftAlive;
			GenericAttackUnit primaryUnit = this.CurrentPlayerLandBattleArmy.PVP_PrimaryUnit;
			primaryUnit.AttackDmg = Math.Max(0f, primaryUnit.AttackDmg * PercentLeftAliveOfCurrent);
			primaryUnit.Critical = Math.Max(0f, primaryUnit.Critical * PercentLeftAliveOfCurrent);
			primaryUnit.Evade = Math.Max(0f, primaryUnit.Evade * PercentLeftAliveOfCurrent);
			this.SetBuffArmy(player);
		}

		public void SetUpCountOfUnits()
		{
		}

		/// <summary>
		/// Example: with 2 vikings already added and 5 now spawned, 3 units are added along with 3
		/// times the per-unit stats, and 5 is recorded.
		/// </summary>
		public void SetBuffArmy(Player player)
		{
			if (this.VikingsAddedFromBar < BattleBarIcons.CurrentBattleIconStatus.ExtraVikingsSpawned)
			{
				int extraVikings = BattleBarIcons.CurrentBattleIconStatus.ExtraVikingsSpawned - this.VikingsAddedFromBar;
				this.CurrentPlayerLandBattleArmy.LANDBATTLE_TotalUnits_IncludingHeroes += extraVikings;
				GenericAttackUnit genericAttackUnit = new GenericAttackUnit();
				// This flag chooses where the per-unit stats come from: the BasicUnitStrength
				// fields, or the X, Y and Z components of the older vector.
				if (FlagSettings.UseNewRoundingForAttackUnits)
				{
					genericAttackUnit.Critical = player.playerarmy.BasicUnitStrength.Critical * extraVikings;
					genericAttackUnit.Evade = player.playerarmy.BasicUnitStrength.Evade * extraVikings;
					genericAttackUnit.AttackDmg = player.playerarmy.BasicUnitStrength.AttackDmg * extraVikings;
				}
				else
				{
					genericAttackUnit.Critical = player.playerarmy.BaseUnitStrength_crit_dam_eva_DEPRICATED_Gone.X * extraVikings;
					genericAttackUnit.AttackDmg = player.playerarmy.BaseUnitStrength_crit_dam_eva_DEPRICATED_Gone.Y * extraVikings;
					genericAttackUnit.Evade = player.playerarmy.BaseUnitStrength_crit_dam_eva_DEPRICATED_Gone.Z * extraVikings;
				}
				this.CurrentPlayerLandBattleArmy.PVP_PrimaryUnit.Combine(genericAttackUnit);
				this.VikingsAddedFromBar = BattleBarIcons.CurrentBattleIconStatus.ExtraVikingsSpawned;
			}
			// The buffed army is rebuilt from scratch on each call, so the multipliers are applied
			// once to the current stats and never stack. Example: AttackDmg 10 with DamageMult 1.5
			// gives 15 here, while the working army keeps 10.
			this.CurrentPlayerLandBattleArmyWithBuffs = new Army();
			this.CurrentPlayerLandBattleArmyWithBuffs.PVP_PrimaryUnit = new GenericAttackUnit();
			this.CurrentPlayerLandBattleArmyWithBuffs.PVP_PrimaryUnit.Combine(this.CurrentPlayerLandBattleArmy.PVP_PrimaryUnit);
			this.CurrentPlayerLandBattleArmyWithBuffs.PVP_PrimaryUnit.AttackDmg *= BattleBarIcons.CurrentBattleIconStatus.DamageMult;
			this.CurrentPlayerLandBattleArmyWithBuffs.PVP_PrimaryUnit.Evade *= BattleBarIcons.CurrentBattleIconStatus.EvadeMult;
			this.CurrentPlayerLandBattleArmyWithBuffs.PVP_PrimaryUnit.Critical *= BattleBarIcons.CurrentBattleIconStatus.CritcalMult;
			this.CurrentPlayerLandBattleArmyWithBuffs.LANDBATTLE_TotalUnits_IncludingHeroes = this.CurrentPlayerLandBattleArmy.LANDBATTLE_TotalUnits_IncludingHeroes;
		}
	}
}
