/*
 * Runs a ghost wisp projectile that rises, is aimed down at the boat trailing blue essence, and
 * bursts into blue particles when destroyed. It owns two particle components: an essence emitter
 * that starts at the down shot, and a burst emitter that OnDestroy drives for a single update.
 * OnDestroy only records the destroyed state and fires the burst. The next UpdateEnemyProjectile
 * call then runs DestroyProjectile, which deactivates the wisp and flags every component for
 * deletion. While rising, the wisp is drawn in the pre-draw pass; while descending, it is drawn in
 * the boat-offset main pass.
 */
using System.Collections.Generic;
using SEngine;
using FendeMex.Game.EnemyAttacks.EnemyProjectileComponent;
using Microsoft.Xna.Framework;
using FendeMex.TownMenu;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Utility;
using Microsoft.Xna.Framework.Input;
using SEngine.Particles;
using FendeMex.Game.ParticleSystems;

namespace FendeMex.Game.EnemyAttacks.Projectiles
{
    class GhostWispBehaviour : EnemyProjectileBehavior
    {
        /// <summary>
        /// Destroyed is set only by OnDestroy, and it sends every later update to
        /// DestroyProjectile.
        /// </summary>
        enum GHOSTWISP_BEHAVIOR_STATE
        {
            GHOSTWISP_NORMAL,
            GHOSTWISP_DESTROYED,
        }

        private EnemyProjectileParticleComponent m_ParticleComponent;

        private EnemyProjectileParticleComponent m_GhostBurstComponent;


        /// <summary>
        /// Emission rate given to the burst emitter for its single update in OnDestroy.
        /// </summary>
        private const int m_GhostBurstAmount = 30;

        private FireProjectileUpComponent m_FireProjectileUpComponent;
        private AimProjectileDownComponent m_AimProjectileDownComponent;

         int m_CurrentState = (int)GHOSTWISP_BEHAVIOR_STATE.GHOSTWISP_NORMAL;

        /// <summary>
        /// Offset behind the wisp, used for the essence emitter and the burst position. It is zero
        /// until SetDownShot sets it.
        /// </summary>
        Vector2 m_SmokeParticleComponentDisplacement;



        float m_SmokeParticleComponentDisplacementMagnitude = 30f;

        public GhostWispBehaviour(EnemyProjectile enemyprojectile)
            : base()
        {
            m_CurrentState = (int)GHOSTWISP_BEHAVIOR_STATE.GHOSTWISP_NORMAL;
            m_ParticleComponent = null;
            m_FireProjectileUpComponent = null;
            m_AimProjectileDownComponent = null;
            m_GhostBurstComponent = null;
            m_FireProjectileUpComponent = FireProjectileUpComponentManager.Singleton.CreateFireProjectileUpComponent();
            FireProjectileUp_Loader.Load_FireProjectileUpComponent(enemyprojectile, m_FireProjectileUpComponent, EnemyProjectileType.GhostWisp);

            m_AimProjectileDownComponent = AimProjectileDownComponentManager.Singleton.CreateAimProjectileDownComponent();


            m_ParticleComponent = EnemyProjectileParticleComponentManager.Singleton.CreateParticleComponent(EnemyProjectileParticleType.BLUE_ESSENCE, 5);
            // The burst emitter is switched on from the start. OnDestroy gives it a non-zero rate
            // only for one zero-time update.
            m_GhostBurstComponent = EnemyProjectileParticleComponentManager.Singleton.CreateParticleComponent(EnemyProjectileParticleType.BLUE_BURST, 0);
            m_GhostBurstComponent.StartEmission = true;
        }

        void SetDownShot(EnemyProjectile enemyprojectile, FendeMex.Game.GameBoat.ingame_BoatManager boatmanager)
        {
            EnemyProjectileData.SetDownShot(EnemyProjectileType.GhostWisp, enemyprojectile);
            SetUpDownShotDefaults();

            AimProjectileDown_Loader.Load_AimProjectileDownComponent(enemyprojectile, m_AimProjectileDownComponent, EnemyProjectileType.GhostWisp, boatmanager,ref ArrayIndexForTargetGuy,-1,-1);

            // The offset points back along the flight direction. Magnitude 30 with a PixelScale of
            // 1 and direction (1, 0) gives (-30, 0).
            m_SmokeParticleComponentDisplacement = -m_SmokeParticleComponentDisplacementMagnitude * SceneData.PixelScale * enemyprojectile.DirectionNormalized;
            m_ParticleComponent.StartEmission = true;
        }


        public override bool UpdateEnemyProjectile(float DeltaTime, EnemyProjectile enemyprojectile, List<ExplodingThing> explodingthings, FendeMex.Game.GameBoat.ingame_BoatManager boatmanager)
        {

            enemyprojectile.UpdateAnimation(DeltaTime);
            if (m_CurrentState == (int)GHOSTWISP_BEHAVIOR_STATE.GHOSTWISP_NORMAL)
            {
                if (enemyprojectile.IsGoingUpwards)
                {
                    m_FireProjectileUpComponent.UpdateFireProjectileUpComponent(DeltaTime);
                    if (m_FireProjectileUpComponent.ReadyToEnd)
                    {
                        SetDownShot(enemyprojectile, boatmanager);
                    }
                }
                else
                {
                    m_AimProjectileDownComponent.UpdateAimProjectileDownComponent(DeltaTime, boatmanager.ingameboatpositioncontroller.boat.BoatPosition);
                    // On a hit both emitters stop, and all four components are flagged for
                    // deletion.
                    if (m_AimProjectileDownComponent.HitTarget)
                    {
                        enemyprojectile.bActive = false;
                        m_FireProjectileUpComponent.FlagForDeletion = true;
                        m_AimProjectileDownComponent.FlagForDeletion = true;
                        m_ParticleComponent.FlagForDeletion = true;
                        m_GhostBurstComponent.FlagForDeletion = true;

                        m_ParticleComponent.StartEmission = false;
                        m_GhostBurstComponent.StartEmission = false;
                    }
                }
            }
            else
            {
                // Teardown runs here, one update after OnDestroy. The method still returns
                // HitTarget, which is false unless the wisp had already hit.
                enemyprojectile.bActive = false; DestroyProjectile(enemyprojectile);
            }

            // The essence emitter keeps following the wisp, including on the teardown frame.
            if (m_ParticleComponent != null)
            {
                m_ParticleComponent.UpdateParticleComponentPosition(enemyprojectile.vLocation + m_SmokeParticleComponentDisplacement);

            }

            // True from the frame the aim component hits its target.
            return m_AimProjectileDownComponent.HitTarget;
        }

        

        public override void PreDrawEnemyProjectile(SpriteBatch pointspritebatch, EnemyProjectile enemyprojectile, Vector2 BoatLocation)
        {
            if (enemyprojectile.IsGoingUpwards)
            {
                enemyprojectile.WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet2);

            }
        }

        public override void DrawEnemyProjectile(SpriteBatch pointspritebatch, EnemyProjectile enemyprojectile, Vector2 BoatLocation)
        {

            if (!enemyprojectile.IsGoingUpwards)
            {
                enemyprojectile.WorldOffsetDraw(pointspritebatch, AssetContainer.SpriteSheet2, enemyprojectile.vLocation + BoatLocation, enemyprojectile.scale, enemyprojectile.Rotation);

            }
        }


        /// <summary>
        /// Fires the burst at once. The emitter is placed at the wisp and its rate raised to 30 for
        /// one UpdateParticleComponent call with zero elapsed time. The rate is then set back to 0
        /// and emission stopped. The essence stops immediately, while removal waits for the next
        /// update.
        /// </summary>
        public override void OnDestroy(EnemyProjectile enemyprojectile)
        {
            m_CurrentState = (int)GHOSTWISP_BEHAVIOR_STATE.GHOSTWISP_DESTROYED;
            m_ParticleComponent.StartEmission = false;
            if (m_GhostBurstComponent != null)
            {
                m_GhostBurstComponent.UpdateParticleComponentPosition(enemyprojectile.vLocation + m_SmokeParticleComponentDisplacement);
                m_GhostBurstComponent.m_ParticleSystem.emissionRate = m_GhostBurstAmount;
                m_GhostBurstComponent.UpdateParticleComponent(0f);
                m_GhostBurstComponent.m_ParticleSystem.emissionRate = 0;
                m_GhostBurstComponent.StartEmission = false;
            }
        }

        /// <summary>
        /// Deactivates the wisp, sets its alpha and colour, stops both emitters, and flags both
        /// particle components and both flight components for deletion.
        /// </summary>
        void DestroyProjectile(EnemyProjectile enemyprojectile)
        {

            enemyprojectile.bActive = false;
            enemyprojectile.SetAlpha(true, 0f, 1f, 0);
            enemyprojectile.SetAllColours(1f, 0, 0);

            m_ParticleComponent.StartEmission = false;

            m_GhostBurstComponent.StartEmission = false;

            m_ParticleComponent.FlagForDeletion = true;
            m_GhostBurstComponent.FlagForDeletion = true;

            m_FireProjectileUpComponent.FlagForDeletion = true;


            m_AimProjectileDownComponent.FlagForDeletion = true;
        }
    }
}
