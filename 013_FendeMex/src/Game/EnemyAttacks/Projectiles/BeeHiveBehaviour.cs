/*
 * Runs a bee-hive enemy projectile through an upward launch and a downward aimed shot, switching
 * when the fire-up component reports ReadyToEnd, with no spin, trail or explosion. A swarm
 * component is created with the behaviour but initialized with bee swarm data only when the
 * descent starts. A hit, or OnDestroy, deactivates the projectile, flags the two flight components
 * for deletion and scatters the swarm. The update returns the aim component's HitTarget.
 */
using System.Collections.Generic;
using FendeMex.Game.EnemyAttacks.EnemyProjectileComponent;
using FendeMex.TownMenu;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.Game.EnemyAttacks.Projectiles
{
    /// <summary>
    /// Holds one hive's components; the projectile is passed into each call rather than stored.
    /// </summary>
    class BeeHiveBehaviour : EnemyProjectileBehavior
    {
        FireProjectileUpComponent m_FireProjectileUpComponent = null;
        AimProjectileDownComponent m_AimProjectileDownComponent = null;
        /// <summary>
        /// Created in the constructor, given the projectile and bee data in SetDownShot, and
        /// scattered on a hit or on destroy.
        /// </summary>
        SwarmComponent m_SwarmComponent = null;

        /// <summary>
        /// Length, before scaling by SceneData.PixelScale, of the offset stored in
        /// m_SmokeParticleComponentDisplacement.
        /// </summary>
        float m_SmokeParticleComponentDisplacementMagnitude = 20f;

        Vector2 m_SmokeParticleComponentDisplacement;


        /// <summary>
        /// Only the launch is loaded here; the aim and swarm components stay unconfigured until
        /// SetDownShot.
        /// </summary>
        public BeeHiveBehaviour(EnemyProjectile enemyprojectile) : base()
        {


            #region Fire Proj Up

            //----------------------------------------------------------------------
            //----------------------------------------------------------------------

            m_FireProjectileUpComponent = FireProjectileUpComponentManager.Singleton.CreateFireProjectileUpComponent();
            // Loads the Bee_Hive launch settings into the fire-up component for this projectile.
            FireProjectileUp_Loader.Load_FireProjectileUpComponent(
                enemyprojectile, m_FireProjectileUpComponent, EnemyProjectileType.Bee_Hive);

            //----------------------------------------------------------------------
            //----------------------------------------------------------------------

            #endregion

            m_AimProjectileDownComponent = AimProjectileDownComponentManager.Singleton.CreateAimProjectileDownComponent();


            // The swarm is not flagged for deletion anywhere in this behaviour; it is only
            // scattered.
            m_SwarmComponent = SwarmComponentManager.Singleton.CreateSwarmComponent();

        }


       
        /// <summary>
        /// Starts the descent: applies Bee_Hive down-shot data, resets the base down-shot defaults,
        /// loads the aim component toward a boat target through the ref target index, then attaches
        /// the bee swarm.
        /// </summary>
        void SetDownShot(EnemyProjectile enemyprojectile, FendeMex.Game.GameBoat.ingame_BoatManager boatmanager)
        {
            EnemyProjectileData.SetDownShot(EnemyProjectileType.Bee_Hive, enemyprojectile);
            SetUpDownShotDefaults();

            AimProjectileDown_Loader.Load_AimProjectileDownComponent(
                  enemyprojectile, m_AimProjectileDownComponent, EnemyProjectileType.Bee_Hive, boatmanager,ref ArrayIndexForTargetGuy);

            // Initialized after the down-shot data is applied, so it is set up against the
            // projectile's descending state.
            m_SwarmComponent.Initialize(enemyprojectile, SwarmObjectDataGetter.GetSwarmObjectData(SWARM_OBJECT_TYPE.BEE));

            // Points opposite the flight direction: with magnitude 20, a PixelScale of 2 and
            // DirectionNormalized (0, 1) the result is (0, -40).
            m_SmokeParticleComponentDisplacement = -m_SmokeParticleComponentDisplacementMagnitude * SceneData.PixelScale * enemyprojectile.DirectionNormalized;

        }

        /// <summary>
        /// Advances the animation but applies no spin; otherwise the two-phase flow matches the
        /// other projectile behaviours.
        /// </summary>
        public override bool UpdateEnemyProjectile(float DeltaTime,
           EnemyProjectile enemyprojectile, List<SEngine.Particles.ExplodingThing> explodingthings, FendeMex.Game.GameBoat.ingame_BoatManager boatmanager)
        {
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
                    // Needs the boat manager from this call, which the constructor does not
                    // receive.
                    SetDownShot(enemyprojectile,boatmanager);
                }
            }
            else
            {
                #region Aim Proj Down
                //-------------------------------------------------------------------------
                //-------------------------------------------------------------------------

                m_AimProjectileDownComponent.UpdateAimProjectileDownComponent(DeltaTime,boatmanager.ingameboatpositioncontroller.boat.BoatPosition);



                //-------------------------------------------------------------------------
                //-------------------------------------------------------------------------
                #endregion

                if (m_AimProjectileDownComponent.HitTarget == true)
                {
                    // On a hit the projectile is deactivated and both flight components are
                    // flagged, while the swarm is scattered rather than flagged.
                    enemyprojectile.bActive = false;
                    m_FireProjectileUpComponent.FlagForDeletion = true;
                    m_AimProjectileDownComponent.FlagForDeletion = true;

                    m_SwarmComponent.ScatterSwarm();
                  
                }
            }

            return m_AimProjectileDownComponent.HitTarget;
        }
        /// <summary>
        /// Only the ascending hive is drawn in this pass, through WorldOffsetDistanceDraw without
        /// BoatLocation.
        /// </summary>
        public override void PreDrawEnemyProjectile(SpriteBatch pointspritebatch, EnemyProjectile enemyprojectile, Vector2 BoatLocation)
        {

            if (enemyprojectile.IsGoingUpwards == true)
            {
                enemyprojectile.WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet2, false, false, false, false, 1f, 0, 0);
               
            }

        }

        /// <summary>
        /// The descending hive is drawn at its location offset by BoatLocation, using its scale and
        /// Rotation, which this behaviour never changes.
        /// </summary>
        public override void DrawEnemyProjectile(SpriteBatch pointspritebatch, EnemyProjectile enemyprojectile, Vector2 BoatLocation)
        {
            if (enemyprojectile.IsGoingUpwards == false)
            {
                enemyprojectile.WorldOffsetDraw(pointspritebatch, AssetContainer.SpriteSheet2, enemyprojectile.vLocation + BoatLocation, enemyprojectile.scale, enemyprojectile.Rotation);
            }

        }
        /// <summary>
        /// Same teardown as a hit, plus SetAlpha with 0.2 as its second argument and
        /// SetAllColours(1, 0, 0).
        /// </summary>
        public override void OnDestroy(EnemyProjectile enemyprojectile)
        {
            enemyprojectile.bActive = false;
            enemyprojectile.SetAlpha(true, 0.2f, 1f, 0);
            enemyprojectile.SetAllColours(1, 0, 0);

            m_FireProjectileUpComponent.FlagForDeletion = true;
            m_AimProjectileDownComponent.FlagForDeletion = true;

            m_SwarmComponent.ScatterSwarm();

        }
    }
}
