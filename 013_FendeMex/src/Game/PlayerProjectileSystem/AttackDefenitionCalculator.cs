/*
 * Declares one internal class with a parameterless static method, GetAttackData.
 */
namespace FendeMex.Game.PlayerProjectileSystem
{
	internal class AttackDefenitionCalculator
	{
		internal static void GetAttackData()
		{

		}
	}
}
