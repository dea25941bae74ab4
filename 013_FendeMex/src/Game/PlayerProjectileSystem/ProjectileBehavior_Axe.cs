using Microsoft.Xna.Framework;

namespace FendeMex.Game.PlayerProjectileSystem
{
    /// <summary>
    /// A thrown axe or hammer: the arrow's arc, but turning over and over at the weapon's
    /// rotation speed, the way it faces.
    /// </summary>
    class ProjectileBehavior_Axe : ProjectileBehavior_Arrow
    {
        public override void OnSpawnProjectile(PlayerProjectile playerProjectile)
        {
            Flying = true;
            playerProjectile.Rotation = 0;
        }

        public override void UpdateBehavior(float deltaTime, PlayerProjectile playerProjectile, Vector2 boatLocation)
        {
            if (!Flying)
                return;
            Fly(deltaTime, playerProjectile);
            float turn = playerProjectile.m_ProjectileData.m_RotationSpeed * deltaTime;
            playerProjectile.Rotation += playerProjectile.m_ProjectileData.m_IsFacingRight ? turn : -turn;
        }
    }
}
