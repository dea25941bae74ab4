/*
 * Moves the projectile by its velocity and acceleration and turns it to face its direction of
 * travel. When it hits the ocean or a target, it stops flying and fades out over a set time, and
 * only the ocean hit adds a splash. The subclasses reuse Fly and the Flying flag.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Game.WaterSplashSystem;

namespace FendeMex.Game.PlayerProjectileSystem
{
    /// <summary>
    /// Flies on the arc the aim gave it, nose along its flight. In the sea it splashes and sinks
    /// out of sight; on its target it fades.
    /// </summary>
    class ProjectileBehavior_Arrow : ProjectileBehavior
    {
        protected bool Flying;

        public override void OnSpawnProjectile(PlayerProjectile playerProjectile)
        {
            Flying = true;
            PointAlongFlight(playerProjectile);
        }

        protected void Fly(float deltaTime, PlayerProjectile playerProjectile)
        {
            // Velocity is updated before position. Example: velocity (100,0), acceleration (0,200)
            // and dt 0.1 give velocity (100,20), so the location moves by (10,2).
            playerProjectile.m_Velocity += playerProjectile.m_Acceleration * deltaTime;
            playerProjectile.vLocation += playerProjectile.m_Velocity * deltaTime;
        }

        protected void PointAlongFlight(PlayerProjectile playerProjectile)
        {
            Vector2 v = playerProjectile.m_Velocity;
            // For a left-facing projectile X is mirrored. A velocity of (-100,0) then gives an
            // angle of 0 rather than pi.
            if (!playerProjectile.m_ProjectileData.m_IsFacingRight)
                v.X = -v.X;
            playerProjectile.Rotation = (float)Math.Atan2(v.Y, v.X);
        }

        public override void UpdateBehavior(float deltaTime, PlayerProjectile playerProjectile, Vector2 boatLocation)
        {
            // After a hit, both position and rotation stay frozen while the fade runs.
            if (!Flying)
                return;
            Fly(deltaTime, playerProjectile);
            PointAlongFlight(playerProjectile);
        }

        public override void DrawBehavior(SpriteBatch pointspritebatch, PlayerProjectile playerProjectile, Vector2 boatLocation)
        {
            playerProjectile.DrawPlayerProjectile(pointspritebatch, boatLocation);
        }

        public override void OnHit_Ocean(PlayerProjectile playerProjectile)
        {
            Flying = false;
            WaterSplashManagerWorld.Singleton.CreateWaterSplash(playerProjectile.vLocation);
            playerProjectile.SetAlpha(false, m_FadeOutTime, playerProjectile.fAlpha, 0f);
        }

        public override void OnHit_Target(PlayerProjectile playerProjectile)
        {
            Flying = false;
            // Fades in a quarter of the ocean fade time.
            playerProjectile.SetAlpha(false, m_FadeOutTime * 0.25f, playerProjectile.fAlpha, 0f);
        }
    }
}
