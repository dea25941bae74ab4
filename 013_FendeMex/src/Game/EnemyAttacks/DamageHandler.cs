using Microsoft.Xna.Framework;

namespace FendeMex.Game.EnemyAttacks
{
    /// <summary>
    /// Hit points of one enemy projectile. Each hit goes through the critical manager, which
    /// rolls criticals and shows the damage; a pet's hit uses its own damage. After a hit with a
    /// special cool-down, further hits are ignored until it has run out.
    /// </summary>
    class DamageHandler
    {
        public EnemyProjectileType projectiletype;
        public float Health;
        float CoolDown;

        public void ResetDamageHandler(EnemyProjectileType _projectiletype)
        {
            projectiletype = _projectiletype;
            Health = EnemyProjectileData.GetHealthForThisPorjectile(projectiletype);
            CoolDown = 0;
        }

        /// <summary>
        /// Damage -1 is a standard hit of 1 before criticals. Returns true on the killing hit.
        /// </summary>
        public bool DoHit(Vector2 LocationInWorldSpace, float Damage, float CoolDownTimeForSpecial, float OverrideDameg_UsedForPets)
        {
            if (CoolDown > 0)
                return false;

            bool IsPet = OverrideDameg_UsedForPets != -1;
            float damage = IsPet ? OverrideDameg_UsedForPets : (Damage == -1 ? 1 : Damage);
            Health -= GameManager.criticalmanager.PlayerHitsProjectile_CalculateCritical(damage, LocationInWorldSpace, IsPet);
            if (Damage != -1)
            {
                CoolDown = CoolDownTimeForSpecial;
            }
            return Health <= 0;
        }

        public void UpdateDamageHandler(float DeltaTime)
        {
            if (CoolDown > 0)
                CoolDown -= DeltaTime;
        }
    }
}
