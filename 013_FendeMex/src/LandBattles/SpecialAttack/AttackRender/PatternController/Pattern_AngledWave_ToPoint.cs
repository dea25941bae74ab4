/*
 * Declares an empty Pattern_Base subclass with only a no-argument constructor.
 */
using Microsoft.Xna.Framework;
using SEngine;

namespace FendeMex.LandBattles.SpecialAttack.AttackRender.PatternController
{
    class Pattern_AngledWave_ToPoint : Pattern_Base
    {
    	public Pattern_AngledWave_ToPoint()
    	{
    	}
    }
}
