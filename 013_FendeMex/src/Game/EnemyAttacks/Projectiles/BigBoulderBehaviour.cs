/*
 * Drives a big boulder enemy projectile through an upward launch and a downward aimed shot,
 * switching when the fire-up component reports ReadyToEnd. The constructor takes every component
 * from its singleton manager and loads only the launch settings; the down-shot settings are loaded
 * at the switch, because that needs the boat manager passed into the update. Each update spins the
 * boulder at a random fixed rate, advances its animation and steps the component that matches
 * IsGoingUpwards. A hit or OnDestroy flags the components for deletion, and only OnDestroy fires
 * the big boulder explosion.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Game.EnemyAttacks.EnemyProjectileComponent;

namespace FendeMex.Game.EnemyAttacks.Projectiles
{
    /// <summary>
    /// Holds one boulder's components; the projectile is passed into each call rather than kept.
    /// </summary>
    class BigBoulderBehaviour : EnemyProjectileBehavior
    {
        /// <summary>
        /// Follows the projectile from construction; SetDownShot moves it to depth 0 and out of the
        /// pre-draw pass.
        /// </summary>
        TrailParticleComponent m_TrailParticleComponent = null;
        /// <summary>
        /// Its Explode call happens only in OnDestroy; the hit path flags it for deletion without
        /// exploding.
        /// </summary>
        ExplosionParticleComponent m_ExplosionParticleComponent = null;
        /// <summary>
        /// Steps the launch; ReadyToEnd on this component triggers SetDownShot.
        /// </summary>
        FireProjectileUpComponent m_FireProjectileUpComponent = null;
        /// <summary>
        /// Left unloaded until SetDownShot, which has the boat manager it needs.
        /// </summary>
        AimProjectileDownComponent m_AimProjectileDownComponent = null;
       
        /// <summary>
        /// Added to Rotation per unit of delta time; picked once at construction.
        /// </summary>
        public float RotationSpeed;

        /// <summary>
        /// The projectile argument serves only for setup and is not stored.
        /// </summary>
        public BigBoulderBehaviour(EnemyProjectile enemyprojectile) : base()
        {

            #region Fire Proj Up

            //----------------------------------------------------------------------
            //----------------------------------------------------------------------

            m_FireProjectileUpComponent = FireProjectileUpComponentManager.Singleton.CreateFireProjectileUpComponent();
            // Loads the BigBoulder launch settings into the fire-up component for this projectile.
            FireProjectileUp_Loader.Load_FireProjectileUpComponent(
                enemyprojectile, m_FireProjectileUpComponent, EnemyProjectileType.BigBoulder);

            //----------------------------------------------------------------------
            //----------------------------------------------------------------------

            #endregion 

            m_AimProjectileDownComponent = AimProjectileDownComponentManager.Singleton.CreateAimProjectileDownComponent();

            #region Trail Component

            //----------------------------------------------------------------------
            //----------------------------------------------------------------------

            m_TrailParticleComponent = TrailParticleComponentManager.Singleton.CreateTrailParticleComponent();
            // The trail manager can return null, so setup and the trail changes in SetDownShot are
            // guarded, as are the deletion flags.
            if (m_TrailParticleComponent != null)
            {
                m_TrailParticleComponent.Initialize(enemyprojectile,
                    0.04f,
                    0.3f,
                    TRAIL_PARTICLE_TYPE.DEFAULT);
            }

            //----------------------------------------------------------------------
            //----------------------------------------------------------------------

            #endregion
            

            m_ExplosionParticleComponent = ExplosionParticleComponentManager.Singleton.CreateExplosionParticleComponent();


            RotationSpeed = Game1.Rnd.Next(40,80);
            // Scaled by 0.3, so a draw of 50 gives 15, and the 40 to 80 range maps to about 12 to
            // 24, a faster spin than the barrel's.
            RotationSpeed *= 0.3f;

        }

        /// <summary>
        /// Starts the descent: applies BigBoulder down-shot data to the projectile, resets the base
        /// defaults, then loads the aim component toward a boat target. Reached from the update
        /// when ReadyToEnd is reported while going upwards.
        /// </summary>
        void SetDownShot(EnemyProjectile enemyprojectile,FendeMex.Game.GameBoat.ingame_BoatManager boatmanager)
        {
            EnemyProjectileData.SetDownShot(EnemyProjectileType.BigBoulder, enemyprojectile);
            SetUpDownShotDefaults();

            // ArrayIndexForTargetGuy goes in by ref, so the loader can overwrite the inherited
            // target index.
            AimProjectileDown_Loader.Load_AimProjectileDownComponent(
                  enemyprojectile, m_AimProjectileDownComponent, EnemyProjectileType.BigBoulder, boatmanager,ref ArrayIndexForTargetGuy);
            if(m_TrailParticleComponent != null)
            {
                // Depth 0 and m_PreDraw false take the trail out of the pre-draw pass, matching
                // the descending boulder, which is drawn in DrawEnemyProjectile.
                m_TrailParticleComponent.SetZDepth(0);
                m_TrailParticleComponent.m_PreDraw = false;
            }
            
        }

        /// <summary>
        /// Spins the boulder in both phases; with RotationSpeed 15 and a frame of 1/60, Rotation
        /// grows by 0.25 per frame.
        /// </summary>
        void UpdateBehavior(float deltaTime,EnemyProjectile enemyProjectile)
        {
            enemyProjectile.Rotation += deltaTime * RotationSpeed;
        }


        /// <summary>
        /// Returns the aim component's HitTarget in both phases, so the result depends only on that
        /// component.
        /// </summary>
        public override bool UpdateEnemyProjectile(float DeltaTime, 
            EnemyProjectile enemyprojectile,List<SEngine.Particles.ExplodingThing> explodingthings,FendeMex.Game.GameBoat.ingame_BoatManager boatmanager)
        {

            UpdateBehavior(DeltaTime, enemyprojectile);
            enemyprojectile.UpdateAnimation(DeltaTime);

            if (enemyprojectile.IsGoingUpwards == true)
            {
                #region Fire Proj Up
                //-------------------------------------------------------------------------
                //-------------------------------------------------------------------------

                m_FireProjectileUpComponent.UpdateFireProjectileUpComponent(DeltaTime);


                //-------------------------------------------------------------------------
                //-------------------------------------------------------------------------
                #endregion

                if (m_FireProjectileUpComponent.ReadyToEnd == true)
                {
                    // Uses this call's boat manager, which the constructor never receives.
                    SetDownShot(enemyprojectile,boatmanager);
                }
            }
            else 
            {
                #region Aim Proj Down
                //-------------------------------------------------------------------------
                //-------------------------------------------------------------------------

                m_AimProjectileDownComponent.UpdateAimProjectileDownComponent(DeltaTime, boatmanager.ingameboatpositioncontroller.boat.BoatPosition);



                //-------------------------------------------------------------------------
                //-------------------------------------------------------------------------
                #endregion

                if (m_AimProjectileDownComponent.HitTarget == true)
                {
                    // On a hit every owned component is flagged for deletion, the explosion
                    // included, without calling Explode.
                    enemyprojectile.bActive = false;
                    if (m_TrailParticleComponent != null) m_TrailParticleComponent.FlagForDeletion = true;
                    m_FireProjectileUpComponent.FlagForDeletion = true;
                    m_AimProjectileDownComponent.FlagForDeletion = true;
                    m_ExplosionParticleComponent.FlagForDeletion = true;
                }
            }
                

            return m_AimProjectileDownComponent.HitTarget;
        }
        /// <summary>
        /// Only the ascending boulder is drawn in this pass, via WorldOffsetDistanceDraw, which
        /// gets no BoatLocation.
        /// </summary>
        public override void PreDrawEnemyProjectile(SpriteBatch pointspritebatch, EnemyProjectile enemyprojectile, Vector2 BoatLocation)
        {

            if (enemyprojectile.IsGoingUpwards == true)
            {
                enemyprojectile.WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet2, false, false, false, false, 1f, 0, 0);

                
            }
            
        }
        /// <summary>
        /// The descending boulder is drawn at vLocation offset by BoatLocation, with its scale and
        /// accumulated spin.
        /// </summary>
        public override void DrawEnemyProjectile(SpriteBatch pointspritebatch, EnemyProjectile enemyprojectile, Vector2 BoatLocation)
        {
            if (enemyprojectile.IsGoingUpwards == false)
            {
                enemyprojectile.WorldOffsetDraw(pointspritebatch, AssetContainer.SpriteSheet2, enemyprojectile.vLocation + BoatLocation, enemyprojectile.scale, enemyprojectile.Rotation);
            }

        }
        /// <summary>
        /// Deactivates the projectile, calls SetAlpha and SetAllColours(1, 0, 0), and flags the
        /// trail and both flight components.
        /// </summary>
        public override void OnDestroy(EnemyProjectile enemyprojectile)
        {
            enemyprojectile.bActive = false;
            enemyprojectile.SetAlpha(true, 0.0f, 1f, 0);
            enemyprojectile.SetAllColours(1, 0, 0);


            if (m_TrailParticleComponent != null) m_TrailParticleComponent.FlagForDeletion = true;
            m_FireProjectileUpComponent.FlagForDeletion = true;
            m_AimProjectileDownComponent.FlagForDeletion = true;
            // The explosion component is told to explode at vLocation with the big boulder type
            // instead of being flagged.
            m_ExplosionParticleComponent.Explode(enemyprojectile.vLocation, FendeMex.Game.EnemyAttacks.EnemyProjectileComponent.EXPLOSION_PARTICLE_TYPE.EXPLOSION_PARTICLE_BIG_BOULDER);
        }
    }
}
