/*
 * Moves the health bars by a fixed step per kill when the revised land battle runs. The
 * constructor sets the player bar to its pre-battle fraction and the enemy bar to full, and works
 * out each side's step as 1 divided by that side's starting unit count. DoDamage lowers the
 * running values and pushes them straight into the bars.
 */
namespace FendeMex.LandBattles.ArmyAndHud
{
	internal class RevisedHealthBarDamageHandler
	{
		private float PlayerPercentAtStartOfBatte;

		private float EnemyPecentAtStartOfBattle;

		private float percentperenemyKilled;

		private float percentperplayerkilled;

		public RevisedHealthBarDamageHandler(float PlayerPercentPersistant_GoesDownAfterBattle, float PlyerPercentPersistantGoesDOwnOnBattleStart, float EnemyHealthRemainingOnBattleEnd, LBhealthbar playerHealthBar, LBhealthbar EnemyHealthBar, int totalplayerunitsatbattlestaart, int totalenemyunitsatbattlestart)
		{
			this.PlayerPercentAtStartOfBatte = PlayerPercentPersistant_GoesDownAfterBattle;
			this.EnemyPecentAtStartOfBattle = 1f;
			playerHealthBar.SetValue_ForRevisedBattl(PlayerPercentPersistant_GoesDownAfterBattle);
			EnemyHealthBar.SetValue_ForRevisedBattl(1f);
			// The player's step uses the army size at the very start of the whole land battle, so
			// the player bar measures losses against the original full army. The enemy step uses
			// only this battle's enemy count. Example: 20 player units give 0.05 per death.
			this.percentperplayerkilled = 1f / totalplayerunitsatbattlestaart;
			this.percentperenemyKilled = 1f / totalenemyunitsatbattlestart;
		}

		public void ResetAfterBattle(float PlayerPercentPersistant_GoesDownAfterBattle)
		{
			this.PlayerPercentAtStartOfBatte = PlayerPercentPersistant_GoesDownAfterBattle;
		}

		/// <summary>
		/// Example: the player at 0.6 with a 0.05 step who loses 3 units drops to 0.45. A dead flag
		/// forces that side's value to 0, whatever the subtraction gives. A side with no kills in
		/// this call is left untouched.
		/// </summary>
		public void DoDamage(int EnemiesKilled, int PlayersKilled, LBhealthbar playerHealthBar, LBhealthbar EnemyHealthBar, bool PlayerArmyIsDead, bool EnemyArmyIsDead)
		{
			if (PlayersKilled > 0)
			{
				this.PlayerPercentAtStartOfBatte -= this.percentperplayerkilled * PlayersKilled;
				if (PlayerArmyIsDead)
				{
					this.PlayerPercentAtStartOfBatte = 0f;
				}
				playerHealthBar.SetValue_ForRevisedBattl(this.PlayerPercentAtStartOfBatte);
			}
			if (EnemiesKilled > 0)
			{
				this.EnemyPecentAtStartOfBattle -= this.percentperenemyKilled * EnemiesKilled;
				if (EnemyArmyIsDead)
				{
					this.EnemyPecentAtStartOfBattle = 0f;
				}
				EnemyHealthBar.SetValue_ForRevisedBattl(this.EnemyPecentAtStartOfBattle);
			}
		}
	}
}
