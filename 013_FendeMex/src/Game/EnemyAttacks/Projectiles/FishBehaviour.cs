/*
 * Drives a fish projectile that rises, is then aimed down at the boat while spinning, and when
 * destroyed tumbles away under gravity until it splashes into the water. UpdateEnemyProjectile
 * branches on m_CurrentState each frame. In the normal state, the rise component runs until
 * ReadyToEnd, and SetDownShot then loads the aim component for the descent. OnDestroy switches to
 * spinning away, and DestroyProjectile ends the fish once it drops past m_WaterLevel. Locations
 * are boat-relative, which is why the main draw and the splash add the boat position.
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
    class FishBehaviour : EnemyProjectileBehavior
    {
        enum FISH_BEHAVIOUR_STATE
        {
            FISH_NORMAL,
            FISH_SPINNING_AWAY,



        }

        private TrailParticleComponent m_TrailParticleComponent;

        private FireProjectileUpComponent m_FireProjectileUpComponent;

        private AimProjectileDownComponent m_AimProjectileDownComponent;

        int m_CurrentState = (int)FISH_BEHAVIOUR_STATE.FISH_NORMAL;
        /// <summary>
        /// Y grows downward, since gravity is added to Y, so the fish counts as in the water once
        /// its boat-relative Y exceeds -20.
        /// </summary>
        float m_WaterLevel = -20f;
        Vector2 m_SpinAwayVelocity = Vector2.Zero;
        float m_SpinAwaySpeed = 0f;
	    float m_Gravity = 800f;

        /// <summary>
        /// Signed spin rate applied per second in UpdateBehavior. The constructor sets it randomly
        /// and SpinAway doubles it.
        /// </summary>
        float RotationSpeed;

        public FishBehaviour(EnemyProjectile enemyprojectile)
            : base()
        {
            m_CurrentState = (int)FISH_BEHAVIOUR_STATE.FISH_NORMAL;
            m_TrailParticleComponent = null;
            m_FireProjectileUpComponent = null;
            m_AimProjectileDownComponent = null;

            // The rise component is loaded now, but the aim component only in SetDownShot, because
            // aiming needs the boat manager and the moment the rise ends.
            m_FireProjectileUpComponent = FireProjectileUpComponentManager.Singleton.CreateFireProjectileUpComponent();
            FireProjectileUp_Loader.Load_FireProjectileUpComponent(enemyprojectile, m_FireProjectileUpComponent, EnemyProjectileType.Fish);

            m_AimProjectileDownComponent = AimProjectileDownComponentManager.Singleton.CreateAimProjectileDownComponent();

            m_TrailParticleComponent = TrailParticleComponentManager.Singleton.CreateTrailParticleComponent();
            // The manager may hand back null, so every trail use below is guarded.
            if (m_TrailParticleComponent != null)
            {
                m_TrailParticleComponent.Initialize(enemyprojectile, 0.05f, 0.2f, TRAIL_PARTICLE_TYPE.DEFAULT);
                
            }

            // Next(20, 40) yields 20 to 39, so after the 0.2 scale the rate is 4 to 7.8, with an
            // even chance of either direction.
            RotationSpeed = Game1.Rnd.Next(20, 40);
            RotationSpeed *= 0.2f;
            if (Game1.Rnd.Next(0, 2) == 0)
            {
                RotationSpeed = -RotationSpeed;
            }


        }

        /// <summary>
        /// Called when the rise reports ReadyToEnd. It switches the projectile to its downward shot
        /// and loads the aim component, which may update ArrayIndexForTargetGuy through the ref. It
        /// also moves the trail to depth 0 and clears its m_PreDraw flag, since DrawEnemyProjectile
        /// draws it during the descent.
        /// </summary>
        void SetDownShot(EnemyProjectile enemyprojectile, FendeMex.Game.GameBoat.ingame_BoatManager boatmanager)
        {
            EnemyProjectileData.SetDownShot(EnemyProjectileType.Fish, enemyprojectile);  
            SetUpDownShotDefaults();
            AimProjectileDown_Loader.Load_AimProjectileDownComponent(enemyprojectile, m_AimProjectileDownComponent, EnemyProjectileType.Fish, boatmanager,ref ArrayIndexForTargetGuy,-1,-1);
            if (m_TrailParticleComponent != null)
            {
                m_TrailParticleComponent.SetZDepth(0f);
                m_TrailParticleComponent.m_PreDraw = false;
            }
        }

        void UpdateBehavior(float deltaTime, EnemyProjectile enemyProjectile)
        {

            enemyProjectile.Rotation += deltaTime*RotationSpeed;
        }

        public override bool UpdateEnemyProjectile(float DeltaTime, EnemyProjectile enemyprojectile, List<ExplodingThing> explodingthings, FendeMex.Game.GameBoat.ingame_BoatManager boatmanager)
        {
            UpdateBehavior(DeltaTime, enemyprojectile);
            enemyprojectile.UpdateAnimation(DeltaTime);

            // In the normal state the result is the aim component's HitTarget, so the caller sees
            // true from the frame the fish reaches its target.
            if (m_CurrentState == (int)FISH_BEHAVIOUR_STATE.FISH_NORMAL)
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
                    if (m_AimProjectileDownComponent.HitTarget)
                    {
                        enemyprojectile.bActive = false;

                        if (m_TrailParticleComponent != null) m_TrailParticleComponent.FlagForDeletion = true;

                        m_FireProjectileUpComponent.FlagForDeletion = true;


                        m_AimProjectileDownComponent.FlagForDeletion = true;
                    }

                }

                return m_AimProjectileDownComponent.HitTarget;

            }
            else if (m_CurrentState == (int)FISH_BEHAVIOUR_STATE.FISH_SPINNING_AWAY)
            {
                // The water check runs before the motion step, so it uses last frame's position.
                // Adding the boat position turns the boat-relative location into a world point for
                // the splash.
                if (enemyprojectile.vLocation.Y > m_WaterLevel)
                {
                    enemyprojectile.bActive = false; DestroyProjectile(enemyprojectile);
                    WaterSplashManagerWorld.Singleton.CreateWaterSplash(enemyprojectile.vLocation + boatmanager.ingameboatpositioncontroller.boat.BoatPosition);
                }

                // Velocity is updated before position. With gravity 800 and a 1/60 s frame, Y
                // velocity grows by about 13.3 per frame.
                m_SpinAwayVelocity.Y += m_Gravity * DeltaTime;
                enemyprojectile.vLocation += m_SpinAwayVelocity * DeltaTime;

            }

            return false;
        }

        

        /// <summary>
        /// While rising, the fish and its trail are drawn here with no boat offset.
        /// DrawEnemyProjectile takes over once the fish descends, so only one of the two draws it
        /// in a given frame.
        /// </summary>
        public override void PreDrawEnemyProjectile(SpriteBatch pointspritebatch, EnemyProjectile enemyprojectile, Vector2 BoatLocation)
        {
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
        /// Starts the tumble. The angle is drawn between -0.9·π/2 and -0.4·π/2 (about -81° to
        /// -36°), turned into a unit vector and scaled to 500. The spin rate doubles, e.g. 5
        /// becomes 10. The parameter is not used.
        /// </summary>
        public void SpinAway(EnemyProjectile _EnemyProjectile)
        {

            m_CurrentState = (int)FISH_BEHAVIOUR_STATE.FISH_SPINNING_AWAY;
            m_SpinAwaySpeed = 500f;
            RotationSpeed *= 2f;
            float Scaledangle = UtilityFunction.GetRandomFloatRange(-(float)(Math.PI / 2f) * 0.9f, -(float)(Math.PI / 2f) * 0.4f);


            m_SpinAwayVelocity = UtilityFunction.GetVector2FromAngle(Scaledangle);
         
            m_SpinAwayVelocity *= m_SpinAwaySpeed;

        }

        /// <summary>
        /// The fish is not removed here. It keeps falling until the water check calls
        /// DestroyProjectile.
        /// </summary>
        public override void OnDestroy(EnemyProjectile enemyprojectile)
        {
            SpinAway(enemyprojectile);
        }

        /// <summary>
        /// Deactivates the fish, sets its alpha and colour, and flags the trail, if one exists, and
        /// both flight components for deletion.
        /// </summary>
        void DestroyProjectile(EnemyProjectile enemyprojectile)
        {

            enemyprojectile.bActive = false;
            enemyprojectile.SetAlpha(true, 0f, 1f, 0);
            enemyprojectile.SetAllColours(1f, 0, 0);

            if (m_TrailParticleComponent != null) m_TrailParticleComponent.FlagForDeletion = true;

            m_FireProjectileUpComponent.FlagForDeletion = true;


            m_AimProjectileDownComponent.FlagForDeletion = true;
        }
    }
}
