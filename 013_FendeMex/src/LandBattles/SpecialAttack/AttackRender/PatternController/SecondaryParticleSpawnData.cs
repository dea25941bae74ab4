/*
 * Declares an empty class with only a no-argument constructor.
 */
namespace FendeMex.LandBattles.SpecialAttack.AttackRender.PatternController
{
	class SecondaryParticleSpawnData
    {
		public SecondaryParticleSpawnData()
		{
		}
	}
}
