/*
 * Declares an empty Pattern_Base subclass with only a no-argument constructor.
 */
namespace FendeMex.LandBattles.SpecialAttack.AttackRender.PatternController
{
    class Pattern_SpinningArray_Concentric : Pattern_Base
    {
		public Pattern_SpinningArray_Concentric()
		{
		}
	}
}
