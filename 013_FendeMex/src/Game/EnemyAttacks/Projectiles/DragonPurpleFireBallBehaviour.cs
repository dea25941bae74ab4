/*
 * Sends a purple dragon fireball from a given origin straight into an aimed downward leg and
 * reports a single hit on the boat. It follows the same sequence as the orange fireball, using
 * Dragon_Purple_Fireball projectile data and a PURPLE_ESSENCE particle emitter in place of smoke.
 * The first update sees IsGoingUpwards set by the constructor and calls SetDownShot, which loads
 * the aim component with the dragon and displacement indices and starts emission. Later updates
 * drive the aim component and drag the emitter behind the fireball; a hit or OnDestroy stops
 * emission and flags the emitter and the aim component for deletion.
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
    class DragonPurpleFireBallBehaviour :
        EnemyProjectileBehavior
    {
        /// <summary>
        /// Purple essence emitter created with a count of 5; SetDownShot and OnDestroy use it
        /// without a null check.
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
        public DragonPurpleFireBallBehaviour(EnemyProjectile enemyprojectile, Vector2 Origin, bool FireFromOrigin)
        {
            m_ParticleComponent = null;
            m_AimProjectileDownComponent = null;

            m_ParticleComponent = EnemyProjectileParticleComponentManager.Singleton.CreateParticleComponent(EnemyProjectileParticleType.PURPLE_ESSENCE, 5);
            m_AimProjectileDownComponent = AimProjectileDownComponentManager.Singleton.CreateAimProjectileDownComponent();

            // Starting in the upward state makes the first update call SetDownShot immediately.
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
            // Loads the purple fireball's downward data before the hit flag and target index are
            // reset.
            EnemyProjectileData.SetDownShot(EnemyProjectileType.Dragon_Purple_Fireball, enemyprojectile);
            HasAlreadyHitPlayer = false;
            SetUpDownShotDefaults();
            // The loader receives the target index by ref after SetUpDownShotDefaults has set it
            // to -1.
            AimProjectileDown_Loader.Load_AimProjectileDownComponent(enemyprojectile, m_AimProjectileDownComponent, EnemyProjectileType.Dragon_Purple_Fireball, boatmanager, ref ArrayIndexForTargetGuy,m_DragonIndex,m_FireDisplacementIndex);

            m_ParticleComponent.StartEmission = true;

            // The emitter offset is 20 scaled pixels against the flight direction, captured once;
            // for example, PixelScale 2 and direction (1, 0) give (-40, 0).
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
                // The second condition limits the hit result to a single frame.
                if (m_AimProjectileDownComponent.HitTarget == true && HasAlreadyHitPlayer == false)
                {
                    HasAlreadyHitPlayer = true;
                    HasHitTarget = true;
                    enemyprojectile.bActive = false;
                }
            }
            else
            {
                // Repeats each frame only while IsGoingUpwards stays set; afterwards the downward
                // branch runs.
                SetDownShot(enemyprojectile, boatmanager);
            }

            if (m_ParticleComponent != null)
            {
                m_ParticleComponent.UpdateParticleComponentPosition(enemyprojectile.vLocation + m_SmokeParticleComponentDisplacement);
                // Cleanup on a hit sits inside the null check, alongside the position update.
                if (HasHitTarget == true)
                {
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
                // Adds the boat location because vLocation is kept relative to the boat.
                enemyprojectile.WorldOffsetDraw(pointspritebatch, AssetContainer.SpriteSheet2, enemyprojectile.vLocation + BoatLocation, enemyprojectile.scale, enemyprojectile.Rotation);
            }
        }
        //---------------------------------------------------------------------------
        public override void OnDestroy(EnemyProjectile enemyprojectile)
        {
            // Deactivates the fireball and shuts down its emitter and aim component; the indices
            // return to -1.
            enemyprojectile.bActive = false;
            enemyprojectile.SetAlpha(true, 0.2f, 1.0f, 0.0f);
            enemyprojectile.SetAllColours(1.0f, 0.0f, 0.0f);
            m_ParticleComponent.StartEmission = false;
            m_ParticleComponent.FlagForDeletion = true;
            m_FireDisplacementIndex = -1;
            m_DragonIndex = -1;
            m_AimProjectileDownComponent.FlagForDeletion = true;
        }
    }
}
