/*
 * Drives a barrel enemy projectile through two phases: an upward launch run by a fire-up
 * component, then a downward aimed shot run by an aim-down component. The switch happens when the
 * fire-up component reports ReadyToEnd. The constructor takes every component from its singleton
 * manager but loads only the launch settings; the down-shot settings are loaded at the switch,
 * because that needs the boat manager passed into the update. Each update spins the barrel at a
 * random fixed rate, advances its animation and steps the component that matches IsGoingUpwards. A
 * hit or OnDestroy flags the components for deletion, and only OnDestroy fires the barrel
 * explosion.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Game.EnemyAttacks.EnemyProjectileComponent;

namespace FendeMex.Game.EnemyAttacks.Projectiles
{
    /// <summary>
    /// Holds one projectile's components; the projectile itself is passed into every call rather
    /// than stored here.
    /// </summary>
    class BarrelBehaviour : EnemyProjectileBehavior
    {
        /// <summary>
        /// Set up in the constructor to follow the projectile, then moved to depth 0 and out of the
        /// pre-draw pass by SetDownShot.
        /// </summary>
        TrailParticleComponent m_TrailParticleComponent = null;
        /// <summary>
        /// Explode is called only from OnDestroy; a hit reported during the update flags this
        /// component for deletion without calling Explode.
        /// </summary>
        ExplosionParticleComponent m_ExplosionParticleComponent = null;
        /// <summary>
        /// Steps the upward phase; its ReadyToEnd flag is what triggers SetDownShot.
        /// </summary>
        FireProjectileUpComponent m_FireProjectileUpComponent = null;
        /// <summary>
        /// Created empty in the constructor and loaded only in SetDownShot, once a boat manager is
        /// at hand.
        /// </summary>
        AimProjectileDownComponent m_AimProjectileDownComponent = null;
       
        /// <summary>
        /// Amount added to Rotation per unit of delta time, fixed once at construction.
        /// </summary>
        public float RotationSpeed;

        /// <summary>
        /// The projectile argument is used only for setup here and is not kept by the behaviour.
        /// </summary>
        public BarrelBehaviour(EnemyProjectile enemyprojectile) : base()
        {

            #region Fire Proj Up

            //----------------------------------------------------------------------
            //----------------------------------------------------------------------

            m_FireProjectileUpComponent = FireProjectileUpComponentManager.Singleton.CreateFireProjectileUpComponent();
            // Loads the Barrel launch settings into the fire-up component for this projectile.
            FireProjectileUp_Loader.Load_FireProjectileUpComponent(
                enemyprojectile, m_FireProjectileUpComponent, EnemyProjectileType.Barrel);

            //----------------------------------------------------------------------
            //----------------------------------------------------------------------

            #endregion 

            m_AimProjectileDownComponent = AimProjectileDownComponentManager.Singleton.CreateAimProjectileDownComponent();

            #region Trail Component

            //----------------------------------------------------------------------
            //----------------------------------------------------------------------

            m_TrailParticleComponent = TrailParticleComponentManager.Singleton.CreateTrailParticleComponent();
            // The trail manager can return null, so every later use of the trail is guarded.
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


            RotationSpeed = Game1.Rnd.Next(20,50);
            // Scaled by 0.2, so a draw of 30 gives a spin rate of 6, and the 20 to 50 range maps
            // to about 4 to 10.
            RotationSpeed *= 0.2f;

        }

        /// <summary>
        /// Starts the descent: applies the Barrel down-shot data to the projectile, resets the base
        /// down-shot defaults, then loads the aim component toward a boat target. Called from the
        /// update on a frame when the fire-up component reports ReadyToEnd while the projectile is
        /// going upwards.
        /// </summary>
        void SetDownShot(EnemyProjectile enemyprojectile,FendeMex.Game.GameBoat.ingame_BoatManager boatmanager)
        {
            EnemyProjectileData.SetDownShot(EnemyProjectileType.Barrel, enemyprojectile);
            SetUpDownShotDefaults();

            // ArrayIndexForTargetGuy is passed by ref, so the loader can change the inherited
            // target index.
            AimProjectileDown_Loader.Load_AimProjectileDownComponent(
                  enemyprojectile, m_AimProjectileDownComponent, EnemyProjectileType.Barrel, boatmanager,ref ArrayIndexForTargetGuy);
            if(m_TrailParticleComponent != null)
            {
                // Depth 0 and m_PreDraw false take the trail out of the pre-draw pass, just as the
                // descending barrel itself is drawn in DrawEnemyProjectile rather than
                // PreDrawEnemyProjectile.
                m_TrailParticleComponent.SetZDepth(0);
                m_TrailParticleComponent.m_PreDraw = false;
            }
            
        }

        /// <summary>
        /// Runs in both phases, so the barrel spins on the way up and down; with RotationSpeed 6
        /// and a frame of 1/60, Rotation grows by 0.1 per frame.
        /// </summary>
        void UpdateBehavior(float deltaTime,EnemyProjectile enemyProjectile)
        {
            enemyProjectile.Rotation += deltaTime * RotationSpeed;
        }


        /// <summary>
        /// Always returns the aim component's HitTarget, even during the upward phase, so the
        /// result comes only from that component's state.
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
                    // The boat manager from this call is needed here, which the constructor does
                    // not have.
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
                    // On a hit the projectile is deactivated and every owned component is flagged
                    // for deletion, including the explosion, which is not triggered on this path.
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
        /// Only the ascending barrel is drawn in this pass, through WorldOffsetDistanceDraw, which
        /// is not given BoatLocation.
        /// </summary>
        public override void PreDrawEnemyProjectile(SpriteBatch pointspritebatch, EnemyProjectile enemyprojectile, Vector2 BoatLocation)
        {

            if (enemyprojectile.IsGoingUpwards == true)
            {
                enemyprojectile.WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet2, false, false, false, false, 1f, 0, 0);

                
            }
            
        }
        /// <summary>
        /// The descending barrel is drawn at its location offset by BoatLocation, with its scale
        /// and current spin.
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
        /// trail and both flight components for deletion.
        /// </summary>
        public override void OnDestroy(EnemyProjectile enemyprojectile)
        {
            enemyprojectile.bActive = false;
            enemyprojectile.SetAlpha(true, 0.0f, 1f, 0);
            enemyprojectile.SetAllColours(1, 0, 0);


            if (m_TrailParticleComponent != null) m_TrailParticleComponent.FlagForDeletion = true;
            m_FireProjectileUpComponent.FlagForDeletion = true;
            m_AimProjectileDownComponent.FlagForDeletion = true;
            // Unlike the hit path, the explosion component is not flagged but told to explode at
            // the projectile's location with the barrel type.
            m_ExplosionParticleComponent.Explode(enemyprojectile.vLocation, FendeMex.Game.EnemyAttacks.EnemyProjectileComponent.EXPLOSION_PARTICLE_TYPE.EXPLOSION_PARTICLE_BARREL);
        }

    }
}
