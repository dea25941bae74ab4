/*
 * Plain field bag for one boss piece: type, health, core flag, min/max attack rate, projectile
 * type and ProjectleDamage, relative origin and two colour vectors.
 */
using Microsoft.Xna.Framework;
using FendeMex.Game.EnemyAttacks;

namespace FendeMex.Events.CurrentEvent
{
    class BossEnemyPieceDefenition
    {

        public EnemyPieceType piecetype;
        public int Health;
        public bool IsCore;

        public float AttackRateMin;
        public float AttackRateMax;
        
        public FendeMex.Game.EnemyAttacks.EnemyProjectileType projectiletype;
        public int ProjectleDamage;

        public Vector2 RelativeOrigin;
        public Vector3 BaseColour;
        public Vector3 SecondaryColour;

    }
}
