/*
 * Sends a dragon fireball from a given origin straight into its downward, aimed leg and reports
 * when it hits the boat. The constructor marks the projectile as going upward, so the first update
 * calls SetDownShot, which loads the aim component using the dragon and fire-displacement indices
 * and starts the smoke emitter. Each later update advances the aim component and keeps the smoke
 * emitter a fixed distance behind the fireball. A hit is reported once; on a hit, or in OnDestroy,
 * the emitter and aim component are flagged for deletion.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Particles;
using System.Collections.Generic;
using FendeMex.Game;
using FendeMex.Game.EnemyAttacks.EnemyProjectileComponent;
using FendeMex.Game.GameBoat;
using FendeMex.Game.ParticleSystems;
using FendeMex.TownMenu;
using FendeMex.Utility;

namespace FendeMex.Game.EnemyAttacks.Projectiles
{
    class DragonFireBallBehaviour :
        EnemyProjectileBehavior
    {
        /// <summary>
        /// Smoke emitter; the manager may return null, so every use is guarded.
        /// </summary>
        private EnemyProjectileParticleComponent m_ParticleComponent;
        private AimProjectileDownComponent m_AimProjectileDownComponent;
        //---------------------------------------------------------------------------
        private bool HasAlreadyHitPlayer;
        //---------------------------------------------------------------------------
        private Vector2 m_SmokeParticleComponentDisplacement;
        //---------------------------------------------------------------------------
        private int m_DragonIndex = -1;
        private int m_FireDisplacementIndex = -1;
        //---------------------------------------------------------------------------
        float m_SmokeParticleComponentDisplacementMagnitude = 20.0f;
        //---------------------------------------------------------------------------
        public DragonFireBallBehaviour(EnemyProjectile enemyprojectile, Vector2 Origin, bool FireFromOrigin)
        {
            m_ParticleComponent = null;
            m_AimProjectileDownComponent = null;

            m_ParticleComponent = EnemyProjectileParticleComponentManager.Singleton.CreateParticleComponent(EnemyProjectileParticleType.SMOKE, 5);
            m_AimProjectileDownComponent = AimProjectileDownComponentManager.Singleton.CreateAimProjectileDownComponent();

            // Marking the projectile as going upward makes the first update run SetDownShot, so no
            // separate upward flight happens.
            enemyprojectile.IsGoingUpwards = true;
            enemyprojectile.vLocation = Origin;
        }
        //---------------------------------------------------------------------------
        public void SetFireDisplacementIndex(int _Index)
        {
            m_FireDisplacementIndex = _Index;
        }
        //---------------------------------------------------------------------------
        public void SetDragonIndex(int dragonIndex)
        {
            m_DragonIndex = dragonIndex;
        }
        //---------------------------------------------------------------------------
        private void SetDownShot(EnemyProjectile enemyprojectile, ingame_BoatManager boatmanager)
        {
            HasAlreadyHitPlayer = false;
            EnemyProjectileData.SetDownShot(EnemyProjectileType.Dragon_Fireball, enemyprojectile);
            SetUpDownShotDefaults();
            // ArrayIndexForTargetGuy was just reset to -1 and is passed by ref so the loader can
            // fill it.
            AimProjectileDown_Loader.Load_AimProjectileDownComponent(enemyprojectile, m_AimProjectileDownComponent, EnemyProjectileType.Dragon_Fireball, boatmanager, ref ArrayIndexForTargetGuy,m_DragonIndex, m_FireDisplacementIndex);
            
            if (m_ParticleComponent != null)
                m_ParticleComponent.StartEmission = true;

            // Points opposite the flight direction, so the smoke trails behind. With PixelScale 3
            // and DirectionNormalized (0, 1), the offset is (0, -60). It is computed once, so
            // later changes of direction do not move it.
            m_SmokeParticleComponentDisplacement = -m_SmokeParticleComponentDisplacementMagnitude * SceneData.PixelScale * enemyprojectile.DirectionNormalized;
        }
        //---------------------------------------------------------------------------
        public override bool UpdateEnemyProjectile(float DeltaTime, EnemyProjectile enemyprojectile, List<ExplodingThing> explodingthings, ingame_BoatManager boatmanager)
        {
            bool HasHitTarget = false;
            enemyprojectile.UpdateAnimation(DeltaTime);

            if (enemyprojectile.IsGoingUpwards == false)
            {
                m_AimProjectileDownComponent.UpdateAimProjectileDownComponent(DeltaTime, boatmanager.ingameboatpositioncontroller.boat.BoatPosition);
                // The flag stops the hit from being counted again on later frames.
                if(m_AimProjectileDownComponent.HitTarget == true && HasAlreadyHitPlayer == false)
                {
                    HasAlreadyHitPlayer = true;
                    HasHitTarget = true;
                    enemyprojectile.bActive = false;
                }
            }
            else
            {
                // Taken only while IsGoingUpwards is still set; the downward branch runs once the
                // projectile data clears it.
                SetDownShot(enemyprojectile, boatmanager);
            }

            if(m_ParticleComponent != null)
            {
                // The emitter follows the fireball even on frames without a hit.
                m_ParticleComponent.UpdateParticleComponentPosition(enemyprojectile.vLocation + m_SmokeParticleComponentDisplacement);
                if(HasHitTarget == true)
                {
                    // Deletion flags are set only in this block, so if the emitter is null, a hit
                    // leaves the aim component unflagged here.
                    m_ParticleComponent.StartEmission = false;
                    m_ParticleComponent.FlagForDeletion = true;
                    m_AimProjectileDownComponent.FlagForDeletion = true;
                }
            }
            return HasHitTarget;
        }
        //---------------------------------------------------------------------------
        public override void PreDrawEnemyProjectile(SpriteBatch pointspritebatch, EnemyProjectile enemyprojectile, Vector2 BoatLocation)
        {
            if (enemyprojectile.IsGoingUpwards == true)
            {
                enemyprojectile.WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet2, false, false, false, false, 1.0f, 0.0f, 0.0f);
            }
        }
        //---------------------------------------------------------------------------
        public override void DrawEnemyProjectile(SpriteBatch pointspritebatch, EnemyProjectile enemyprojectile, Vector2 BoatLocation)
        {
            if (enemyprojectile.IsGoingUpwards == false)
            {
                // The fireball's position is boat-relative, so the boat location is added when
                // drawing.
                enemyprojectile.WorldOffsetDraw(pointspritebatch, AssetContainer.SpriteSheet2, enemyprojectile.vLocation + BoatLocation, enemyprojectile.scale, enemyprojectile.Rotation);
            }
        }
        //---------------------------------------------------------------------------
        public override void OnDestroy(EnemyProjectile enemyprojectile)
        {
            enemyprojectile.bActive = false;
            enemyprojectile.SetAlpha(true, 0.2f, 1.0f, 0.0f);
            enemyprojectile.SetAllColours(1.0f, 0.0f, 0.0f);
            if (m_ParticleComponent != null)
            {
                m_ParticleComponent.StartEmission = false;
                m_ParticleComponent.FlagForDeletion = true;
            }
            // Resetting the indices means a reused behaviour needs its setters called again before
            // it aims.
            m_FireDisplacementIndex = -1;
            m_DragonIndex = -1;
            m_AimProjectileDownComponent.FlagForDeletion = true;
        }
    }
}
