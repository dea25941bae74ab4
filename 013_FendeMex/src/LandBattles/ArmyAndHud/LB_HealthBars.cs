/*
 * Drives the two land-battle health bars: the player's bar lives across every battle of a land
 * battle, and a fresh enemy bar is built for each battle. StartBattle updates the player's running
 * health fraction, sets both bars' targets and builds the RevisedHealthBarDamageHandler. DoDamage
 * and BattleIsCompleteRevallidateAfterSpecials then use that handler, which StartBattle builds
 * only when FlagSettings.BlockNewLandBattleModifierBubbles is off. UpdateLB_HealthBars runs each
 * frame to step the bars, slide the enemy bar away once it has emptied, and clear the shared
 * static HealthBarsAreLerping flag when both bars have finished.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.BeachBattle.BattleSimulator;
using FendeMex.LandBattles.BattleBar;
using FendeMex.LandBattles.SpecialAttack;
using SEngine;

namespace FendeMex.LandBattles.ArmyAndHud
{
	internal class LB_HealthBars
	{
		private LBhealthbar playerHealthBar;

		private LBhealthbar EnemyHealthBar;

		/// <summary>
		/// Static, so other code can read it without an instance. StartBattle sets it and
		/// UpdateLB_HealthBars clears it once both bars report Complete.
		/// </summary>
		internal static bool HealthBarsAreLerping;

		/// <summary>
		/// Stays false from StartBattle until StartFiring is called. It is passed to each bar's
		/// update, which holds the bar's fullness still while it is false.
		/// </summary>
		private bool AllowBarFullnessUpdate;

		/// <summary>
		/// Running player health fraction, reduced at the start of each battle by the share of the
		/// army that will survive it.
		/// </summary>
		private float PlyerPercentPersistantGoesDOwnOnBattleStart;

		/// <summary>
		/// The player's fraction as it stood before the current battle; the revised damage handler
		/// counts down from this value.
		/// </summary>
		private float PlayerPercentPersistant_GoesDownAfterBattle;

		private RevisedHealthBarDamageHandler revised_BarhandlerForNewDamage;

		private float TotalPlayerArmySizeAtVeryStartOfEntireBattle;

		public LB_HealthBars()
		{
		}

		/// <summary>
		/// Only the first call creates the player bar and resets both fractions to full, so later
		/// battles carry on the earlier losses. The after-battle field takes the old value before
		/// the start field shrinks. Example: from 1 with 0.5 remaining gives after 1 and start 0.5;
		/// a next battle with 0.8 remaining gives after 0.5 and start 0.4. A negative remaining
		/// fraction is clamped to 0.
		/// </summary>
		public void StartBattle(GenericAttackUnit PlayerAttackUnitAtStartOfBattle, GenericAttackUnit PlayerBaseUnitAfterBattle, float PercentOfEnemyLeft, float RamainingPlayerARmyAsPercent, int EnemiesThatWillDie, int PlayerArmyUnitsThatWillDie, int _TotalPlayerArmySizeAtVeryStartOfEntireBattle, int EnemyArmySize)
		{
			TotalPlayerArmySizeAtVeryStartOfEntireBattle = _TotalPlayerArmySizeAtVeryStartOfEntireBattle;
			if (this.playerHealthBar == null)
			{
				this.playerHealthBar = new LBhealthbar(false);
				this.PlayerPercentPersistant_GoesDownAfterBattle = 1f;
				this.PlyerPercentPersistantGoesDOwnOnBattleStart = 1f;
			}
			this.EnemyHealthBar = new LBhealthbar(true);
			this.PlayerPercentPersistant_GoesDownAfterBattle = this.PlyerPercentPersistantGoesDOwnOnBattleStart;
			this.PlyerPercentPersistantGoesDOwnOnBattleStart *= Math.Max(RamainingPlayerARmyAsPercent, 0f);
			float total = PlayerAttackUnitAtStartOfBattle.GetTotal();
			float total2 = PlayerBaseUnitAfterBattle.GetTotal();
			if (!FlagSettings.BlockNewLandBattleModifierBubbles)
			{
				this.playerHealthBar.SetTargetValue(this.PlyerPercentPersistantGoesDOwnOnBattleStart, 1f);
				this.EnemyHealthBar.SetTargetValue((float)Math.Max(0f, (double)PercentOfEnemyLeft), 1f);
			}
			LB_HealthBars.HealthBarsAreLerping = true;
			this.AllowBarFullnessUpdate = false;
			if (!FlagSettings.BlockNewLandBattleModifierBubbles)
			{
				// The handler sets both bars' current values immediately: the player's to its
				// pre-battle fraction and the enemy's to full.
				this.revised_BarhandlerForNewDamage = new RevisedHealthBarDamageHandler(this.PlayerPercentPersistant_GoesDownAfterBattle, this.PlyerPercentPersistantGoesDOwnOnBattleStart, (float)Math.Max(0f, (double)PercentOfEnemyLeft), this.playerHealthBar, this.EnemyHealthBar, _TotalPlayerArmySizeAtVeryStartOfEntireBattle, EnemyArmySize);
			}
		}

		public void SetPlayerDead()
		{
			this.playerHealthBar.SetPlayerDead();
		}

		public void StartFiring()
		{
			this.AllowBarFullnessUpdate = true;
		}

		public void DoDamage(int EnemiesKilled, int PlayersKilled, bool PlayerArmyIsDead, bool EnemyArmyIsDead)
		{
			this.revised_BarhandlerForNewDamage.DoDamage(EnemiesKilled, PlayersKilled, this.playerHealthBar, this.EnemyHealthBar, PlayerArmyIsDead, EnemyArmyIsDead);
		}

		/// <summary>
		/// The count divided by the float start size is a float division. Example: 12 alive of 20
		/// gives 0.6, which becomes both persistent fractions and the handler's new base.
		/// </summary>
		public void BattleIsCompleteRevallidateAfterSpecials(int NumberOfUnitsAlive)
		{
			this.PlyerPercentPersistantGoesDOwnOnBattleStart = NumberOfUnitsAlive / this.TotalPlayerArmySizeAtVeryStartOfEntireBattle;
			this.PlayerPercentPersistant_GoesDownAfterBattle = this.PlyerPercentPersistantGoesDOwnOnBattleStart;
			this.revised_BarhandlerForNewDamage.ResetAfterBattle(this.PlayerPercentPersistant_GoesDownAfterBattle);
		}

		/// <summary>
		/// Does nothing unless one of the flags is set. When ActivateBarNow is true the player bar
		/// slides one way, and otherwise the other way.
		/// </summary>
		public void RowBarLerpedOnOrOfff(bool ActivateBarNow, bool DeactivateBarNow)
		{
			if (ActivateBarNow || DeactivateBarNow)
			{
				this.playerHealthBar.UIBarLerpedOnSetPlayerBarPos(ActivateBarNow);
			}
		}

		public void UpdateLB_HealthBars(float DeltaTime, bool ActivateBarNow, bool DeactivateBarNow)
		{
			if (this.playerHealthBar != null)
			{
				this.RowBarLerpedOnOrOfff(ActivateBarNow, DeactivateBarNow);
				this.playerHealthBar.UpdateLBhealthbar(DeltaTime, this.AllowBarFullnessUpdate, FlagSettings.UseNewLandBattleSimulator);
			}
			if (this.EnemyHealthBar != null)
			{
				this.EnemyHealthBar.UpdateLBhealthbar(DeltaTime, this.AllowBarFullnessUpdate, FlagSettings.UseNewLandBattleSimulator);
				// HasBeenAtTargetValueForThisLong only grows while the bar's automatic stepping
				// runs, so this slide-off fires after the enemy bar has held a zero target for
				// over one second. The LerpingOff check stops the slide from restarting every
				// frame.
				if (this.EnemyHealthBar.HasBeenAtTargetValueForThisLong > 1f && this.EnemyHealthBar.TargetPercentage <= 0f && !this.EnemyHealthBar.LerpingOff)
				{
					this.EnemyHealthBar.LerpOff(true);
				}
				if (ActivateBarNow)
				{
					this.EnemyHealthBar.LerpOff(true);
				}
			}
			if (LB_HealthBars.HealthBarsAreLerping && this.playerHealthBar != null && this.playerHealthBar.Complete && this.EnemyHealthBar.Complete)
			{
				LB_HealthBars.HealthBarsAreLerping = false;
			}
		}

		/// <summary>
		/// SpecialAttackLerperForAllUI times 400 pushes the enemy bar right and the player bar left
		/// by the same amount. Example: 0.5 moves each bar 200 units outward.
		/// </summary>
		public void DrawHealthBars(SpriteBatch pointspritebatch)
		{
			if (this.EnemyHealthBar != null)
			{
				this.EnemyHealthBar.DrawHealthBar(pointspritebatch, new Vector2(SpecialAttackManager.SpecialAttackLerperForAllUI * 400f, 0f));
			}
			if (this.playerHealthBar != null)
			{
				this.playerHealthBar.DrawHealthBar(pointspritebatch, new Vector2(-SpecialAttackManager.SpecialAttackLerperForAllUI * 400f, 0f));
			}
		}
	}
}
