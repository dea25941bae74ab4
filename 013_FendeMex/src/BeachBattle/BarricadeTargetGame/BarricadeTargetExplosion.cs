/*
 * Declares a type with no state and a constructor that does nothing.
 */
using Microsoft.Xna.Framework;

namespace FendeMex.BeachBattle.BarricadeTargetGame
{
    class BarricadeTargetExplosion
    {        




        public BarricadeTargetExplosion()
        {
        }



    }
}
