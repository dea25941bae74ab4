/*
 * Controls a frog projectile in two phases. In normal flight it rises and then homes down on the
 * boat. After OnDestroy it spins away and falls, ending with a splash once it drops past
 * m_WaterLevel. UpdateEnemyProjectile applies a slow random spin every frame, then branches on
 * m_CurrentState. SetDownShot bridges the rise and the descent by loading the aim component. The
 * trail is drawn with the frog, in the pre-draw pass while rising and in the main pass while
 * descending. Positions are boat-relative, so the splash and the main draw add the boat position.
 */
using System;
using System.Collections.Generic;
using SEngine;
using FendeMex.Game.EnemyAttacks.EnemyProjectileComponent;
using Microsoft.Xna.Framework;
using FendeMex.TownMenu;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Utility;
using Microsoft.Xna.Framework.Input;
using SEngine.Particles;
using FendeMex.Game.WaterSplashSystem;

namespace FendeMex.Game.EnemyAttacks.Projectiles
{
    class FrogBehaviour : EnemyProjectileBehavior
    {
        enum FROG_BEHAVIOUR_STATE
        {
            FROG_NORMAL,
            FROG_SPINNING_AWAY,



        }

        private TrailParticleComponent m_TrailParticleComponent;

        private FireProjectileUpComponent m_FireProjectileUpComponent;

        private AimProjectileDownComponent m_AimProjectileDownComponent;

        /// <summary>
        /// Only SpinAway changes this, and nothing sets it back to normal.
        /// </summary>
        int m_CurrentState = (int)FROG_BEHAVIOUR_STATE.FROG_NORMAL;
        float m_WaterLevel = -20f;
        Vector2 m_SpinAwayVelocity = Vector2.Zero;
	    float m_SpinAwaySpeed = 0f;
	    /// <summary>
	    /// Downward pull while spinning away. Y grows downward, so a larger Y is lower.
	    /// </summary>
	    float m_Gravity = 1000f;

        float RotationSpeed;

        public FrogBehaviour(EnemyProjectile enemyprojectile):base()
        {
            m_SpinAwayVelocity = Vector2.Zero;
            m_SpinAwaySpeed = 0f;
            m_CurrentState = (int)FROG_BEHAVIOUR_STATE.FROG_NORMAL;
            m_TrailParticleComponent = null;
            m_FireProjectileUpComponent = null;
            m_AimProjectileDownComponent = null;

            m_FireProjectileUpComponent = FireProjectileUpComponentManager.Singleton.CreateFireProjectileUpComponent();
            FireProjectileUp_Loader.Load_FireProjectileUpComponent(enemyprojectile, m_FireProjectileUpComponent, EnemyProjectileType.Frog);

            m_AimProjectileDownComponent = AimProjectileDownComponentManager.Singleton.CreateAimProjectileDownComponent();

            m_TrailParticleComponent = TrailParticleComponentManager.Singleton.CreateTrailParticleComponent();
            if (m_TrailParticleComponent != null)
            {
                m_TrailParticleComponent.Initialize(enemyprojectile, 1f, 0.1f, TRAIL_PARTICLE_TYPE.DEFAULT);
            }


            // Next(20, 40) gives 20 to 39. Scaled by 0.01 that is 0.2 to 0.39 per second, with
            // either sign equally likely.
            RotationSpeed = Game1.Rnd.Next(20, 40);
            RotationSpeed *= 0.01f;
            if (Game1.Rnd.Next(0, 2) == 0)
            {
                RotationSpeed = -RotationSpeed;
            }

        }

        /// <summary>
        /// Runs once the rise component is ready to end. It loads the descent data and the aim
        /// component, which records its target through ArrayIndexForTargetGuy, then takes the trail
        /// out of the pre-draw pass.
        /// </summary>
        void SetDownShot(EnemyProjectile enemyprojectile, FendeMex.Game.GameBoat.ingame_BoatManager boatmanager)
        {
            EnemyProjectileData.SetDownShot(EnemyProjectileType.Frog, enemyprojectile);
            SetUpDownShotDefaults();
            AimProjectileDown_Loader.Load_AimProjectileDownComponent(enemyprojectile, m_AimProjectileDownComponent, EnemyProjectileType.Frog, boatmanager,ref ArrayIndexForTargetGuy,-1,-1);
            if (m_TrailParticleComponent != null)
            {
                m_TrailParticleComponent.SetZDepth(0f);
                m_TrailParticleComponent.m_PreDraw = false;
                // Next(0, 300) scaled by 0.1 gives a start rotation of 0 to 29.9. This sits inside
                // the trail guard, so it applies only when a trail exists.
                enemyprojectile.Rotation = Game1.Rnd.Next(0, 300);
                enemyprojectile.Rotation *= 0.1f;
            }
        }



        void UpdateBehavior(float deltaTime, EnemyProjectile enemyProjectile)
        {

            enemyProjectile.Rotation += deltaTime * RotationSpeed;
       
        }

        public override bool UpdateEnemyProjectile(float DeltaTime, EnemyProjectile enemyprojectile, List<ExplodingThing> explodingthings, FendeMex.Game.GameBoat.ingame_BoatManager boatmanager)
        {
            // Rotation and animation advance in every state, before the state branch.
            UpdateBehavior(DeltaTime, enemyprojectile);
            
            enemyprojectile.UpdateAnimation(DeltaTime);

            if (m_CurrentState == (int)FROG_BEHAVIOUR_STATE.FROG_NORMAL)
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
                    // The boat position is read fresh every frame and passed to the aim component.
                    m_AimProjectileDownComponent.UpdateAimProjectileDownComponent(DeltaTime, boatmanager.ingameboatpositioncontroller.boat.BoatPosition);
                    if (m_AimProjectileDownComponent.HitTarget)
                    {
                        enemyprojectile.bActive = false;

                        m_TrailParticleComponent.FlagForDeletion = true;

                        m_FireProjectileUpComponent.FlagForDeletion = true;


                        m_AimProjectileDownComponent.FlagForDeletion = true;
                    }

                }

                // True once the frog has hit its target, and false while it is still rising or
                // descending.
                return m_AimProjectileDownComponent.HitTarget;

            }
            else if (m_CurrentState == (int)FROG_BEHAVIOUR_STATE.FROG_SPINNING_AWAY)
            {
                // Past the water line the frog is ended and a splash is made at its world
                // position. The gravity step below still runs in that frame.
                if (enemyprojectile.vLocation.Y > m_WaterLevel)
                {
                    enemyprojectile.bActive = false; DestroyProjectile(enemyprojectile);
                    WaterSplashManagerWorld.Singleton.CreateWaterSplash(enemyprojectile.vLocation + boatmanager.ingameboatpositioncontroller.boat.BoatPosition);
                }

                // Velocity is updated before position. With gravity 1000 and a 1/50 s frame, Y
                // velocity rises by 20 before it moves the frog.
                m_SpinAwayVelocity.Y += m_Gravity * DeltaTime;
                enemyprojectile.vLocation += m_SpinAwayVelocity * DeltaTime;

            }

            return false;
        }

        public override void PreDrawEnemyProjectile(SpriteBatch pointspritebatch, EnemyProjectile enemyprojectile, Vector2 BoatLocation)
        {
            // Pre-draw handles only the rising frog. Its trail is drawn with no boat offset.
            if (enemyprojectile.IsGoingUpwards)
            {

                if (m_TrailParticleComponent != null)
                {
                    m_TrailParticleComponent.DrawTrailParticleComponent_WorldOffsetDistanceDraw(pointspritebatch,Vector2.Zero);

                }

                enemyprojectile.WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet2);

            }
        }

        public override void DrawEnemyProjectile(SpriteBatch pointspritebatch, EnemyProjectile enemyprojectile, Vector2 BoatLocation)
        {

            if (!enemyprojectile.IsGoingUpwards)
            {

                if (m_TrailParticleComponent != null)
                {
                    m_TrailParticleComponent.DrawTrailParticleComponent_WorldOffsetDraw(pointspritebatch, BoatLocation);

                }

                enemyprojectile.WorldOffsetDraw(pointspritebatch, AssetContainer.SpriteSheet2, enemyprojectile.vLocation + BoatLocation, enemyprojectile.scale, enemyprojectile.Rotation);

            }
        }

        /// <summary>
        /// Sets speed 800 along an angle between -0.9·π/2 and -0.4·π/2. The spin triples, e.g. 0.3
        /// becomes 0.9 per second. The argument is ignored.
        /// </summary>
        public void SpinAway(EnemyProjectile _EnemyProjectile)
        {

            m_CurrentState = (int)FROG_BEHAVIOUR_STATE.FROG_SPINNING_AWAY;
            m_SpinAwaySpeed     = 800f;
            RotationSpeed *= 3f;
            float Scaledangle = UtilityFunction.GetRandomFloatRange(-(float)(Math.PI / 2f) * 0.9f, -(float)(Math.PI / 2f) * 0.4f);


            m_SpinAwayVelocity = UtilityFunction.GetVector2FromAngle(Scaledangle);
      
            m_SpinAwayVelocity *= m_SpinAwaySpeed;

        }

        /// <summary>
        /// The frog is not removed here. It falls until the water check in UpdateEnemyProjectile
        /// calls DestroyProjectile.
        /// </summary>
        public override void OnDestroy(EnemyProjectile enemyprojectile)
        {
            SpinAway(enemyprojectile);
        }

        /// <summary>
        /// Final teardown: deactivates the frog, sets its alpha and colour, and flags the trail and
        /// both flight components for deletion.
        /// </summary>
        void DestroyProjectile(EnemyProjectile enemyprojectile)
        {

            enemyprojectile.bActive = false;
            enemyprojectile.SetAlpha(true, 0f, 1f, 0);
            enemyprojectile.SetAllColours(1f, 0, 0);

            m_TrailParticleComponent.FlagForDeletion = true;

            m_FireProjectileUpComponent.FlagForDeletion = true;


            m_AimProjectileDownComponent.FlagForDeletion = true;
        }
    }
}
