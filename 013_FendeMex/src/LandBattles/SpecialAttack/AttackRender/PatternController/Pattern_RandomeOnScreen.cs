/*
 * Declares an empty Pattern_Base subclass with only a no-argument constructor.
 */
namespace FendeMex.LandBattles.SpecialAttack.AttackRender.PatternController
{
    class Pattern_RandomeOnScreen : Pattern_Base
    {
		public Pattern_RandomeOnScreen()
		{
		}
	}
}
