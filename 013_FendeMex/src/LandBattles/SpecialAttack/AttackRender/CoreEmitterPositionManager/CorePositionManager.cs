/*
 * Declares an empty class whose constructor does nothing and which holds no state.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Objects;
using FendeMex.LandBattles.SpecialAttack.AttackRender.PatternController;

namespace FendeMex.LandBattles.SpecialAttack.AttackRender.CoreEmitterPositionManager
{
    class CorePositionManager
    {
        public CorePositionManager()
        {

        }
    }
}
