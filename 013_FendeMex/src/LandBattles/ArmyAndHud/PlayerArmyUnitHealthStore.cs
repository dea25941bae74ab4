/*
 * Keeps its own GenericAttackUnit, built from a new empty unit combined with the one it is given.
 */
using FendeMex.BeachBattle.BattleSimulator;

namespace FendeMex.LandBattles.ArmyAndHud
{
	internal class PlayerArmyUnitHealthStore
	{
		public GenericAttackUnit HealthRemaining;

		private bool Active;

		public PlayerArmyUnitHealthStore(GenericAttackUnit genericattackunit_Tomerge)
		{
			this.HealthRemaining = new GenericAttackUnit();
			this.HealthRemaining.Combine(genericattackunit_Tomerge);
		}
	}
}
