/*
 * Resets the five pooled component managers through their singletons in one call, so callers need
 * not reset each pool separately.
 */
namespace FendeMex.Game.EnemyAttacks.EnemyProjectileComponent
{
    class ComponentManagerUtility
    {
        public static void ResetAllComponentManagers()
        {
            TrailParticleComponentManager.Singleton.Reset();
            ExplosionParticleComponentManager.Singleton.Reset();
            EnemyProjectileParticleComponentManager.Singleton.Reset();
            FireProjectileUpComponentManager.Singleton.Reset();
            AimProjectileDownComponentManager.Singleton.Reset();
        }
    }
}
