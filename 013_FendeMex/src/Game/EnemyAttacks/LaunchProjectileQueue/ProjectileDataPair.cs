/*
 * Holds one pending enemy projectile launch: its type, its origin, whether that origin is used,
 * and the index of the boat guy to target. A new instance starts as EnemyProjectileType.None until
 * SetProjectileDataPair overwrites all four fields.
 */
using Microsoft.Xna.Framework;

namespace FendeMex.Game.EnemyAttacks.LaunchProjectileQueue
{
    // data structure to represent a
    // single node in the queue
    internal class ProjectileDataPair
    {
        public EnemyProjectileType projectiletype;
        public Vector2 Origin;
        public bool UsesLocation;
        public int TargetThisSprecificBoatGuy;

        public ProjectileDataPair()
        {
            projectiletype = EnemyProjectileType.None;
        }

        public void SetProjectileDataPair(EnemyProjectileType _projectiletype, Vector2 _Origin, bool _UsesLocation,
            int _TargetThisSprecificEnemy)
        {
            UsesLocation = _UsesLocation;
            projectiletype = _projectiletype;
            Origin = _Origin;
            TargetThisSprecificBoatGuy = _TargetThisSprecificEnemy;
        }
    }
}
