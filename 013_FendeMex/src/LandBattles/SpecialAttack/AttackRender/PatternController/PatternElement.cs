/*
 * Holds a location and a per-frame activation flag that starts false.
 */
using Microsoft.Xna.Framework;

namespace FendeMex.LandBattles.SpecialAttack.AttackRender.PatternController
{
    class PatternElement
    {
        public Vector2 vLocation;
        public bool ActivateThisFrame;

		public PatternElement()
		{
            ActivateThisFrame = false;
        }
	}
}
