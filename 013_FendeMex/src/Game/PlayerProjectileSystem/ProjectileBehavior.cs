/*
 * Declares the abstract base that a PlayerProjectile holds as m_ProjectileBehavior: subclasses
 * supply spawn, per-frame update, draw and ocean or target hit handling, each given the
 * projectile, and update and draw also receive the boat location.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace FendeMex.Game.PlayerProjectileSystem
{
    abstract class ProjectileBehavior
    {
        public float m_FadeOutTime = 2f;

        protected ProjectileBehavior()
        {

        }

        public abstract void OnSpawnProjectile(PlayerProjectile playerProjectile);
        public abstract void UpdateBehavior(float deltaTime, PlayerProjectile playerProjectile, Vector2 boatLocation);
        public abstract void DrawBehavior(SpriteBatch pointspritebatch, PlayerProjectile playerProjectile, Vector2 boatLocation);

        public abstract void OnHit_Ocean(PlayerProjectile playerProjectile);
        public abstract void OnHit_Target(PlayerProjectile playerProjectile);
    }
}
