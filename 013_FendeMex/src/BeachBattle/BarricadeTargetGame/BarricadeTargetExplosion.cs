using Microsoft.Xna.Framework;
using FendeMex.Game.PlayerProjectileSystem.GenericPhysicsProjectiles_NOVARIATION;

namespace FendeMex.BeachBattle.BarricadeTargetGame
{
    class BarricadeTargetExplosion
    {        




        public BarricadeTargetExplosion()
        {
        }



    }
}
