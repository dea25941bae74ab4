/*
 * Declares an empty PatternData class with only a no-argument constructor.
 */
namespace FendeMex.LandBattles.SpecialAttack.AttackRender.PatternController
{
    class PatternData
    {
		public PatternData()
		{
		}
	}
}
