/*
 * Drives a dog thrown by an enemy through three states: normal flight, spinning away after being
 * knocked loose, and swimming once it reaches the water line. In the normal state the upward leg
 * runs on a FireProjectileUpComponent until it reports ReadyToEnd; SetDownShot then hands the
 * descent to an AimProjectileDownComponent, whose HitTarget becomes the update result. Either
 * airborne state that crosses m_WaterLevel snaps to the surface, splashes and converts its
 * position from boat-relative to world space, so drawing stops adding the boat offset once
 * swimming. OnDestroy starts the spin-away arc rather than removing the dog; DestroyProjectile
 * runs only when a swimming dog scrolls off the left of the screen.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Particles;
using System.Collections.Generic;
using FendeMex.Game;
using FendeMex.Game.EnemyAttacks.EnemyProjectileComponent;
using FendeMex.Game.GameBoat;
using FendeMex.Game.WaterSplashSystem;
using FendeMex.TownMenu;
using FendeMex.Utility;

namespace FendeMex.Game.EnemyAttacks.Projectiles
{
    class DogBehaviour :
        EnemyProjectileBehavior
    {
        /// <summary>
        /// States are stored in m_CurrentState as int, so every comparison casts the enum value.
        /// </summary>
        private enum DOG_BEHAVIOR_STATE
        {
            DOG_NORMAL,
            DOG_SPINNING_AWAY,
            DOG_SWIMMING
        };

        //---------------------------------------------------------------------------
        private int m_CurrentState = (int)DOG_BEHAVIOR_STATE.DOG_NORMAL;
        private TrailParticleComponent m_TrailParticleComponent;
        private FireProjectileUpComponent m_FireProjectileUpComponent;
        private AimProjectileDownComponent m_AimProjectileDownComponent;
        /// <summary>
        /// Velocity per second, integrated only while spinning away; both water-entry paths zero
        /// it, so a swimming dog keeps its world position unless SpinAway runs again.
        /// </summary>
        private Vector2 m_SpinAwayVelocity;
        private float m_SpinAwaySpeed;
        /// <summary>
        /// Added to the projectile's Rotation per second of DeltaTime; set to zero when the dog
        /// reaches the water, which stops the spin.
        /// </summary>
        private float RotationSpeed;
        /// <summary>
        /// A Y greater than this counts as below the surface; the comparison uses vLocation while
        /// it is still boat-relative.
        /// </summary>
        private float m_WaterLevel = 0.0f;
        //---------------------------------------------------------------------------
        private float m_Gravity = 1500.0f;
        //---------------------------------------------------------------------------
        public DogBehaviour(EnemyProjectile enemyprojectile)
        {
            m_SpinAwayVelocity = Vector2.Zero;
            m_SpinAwaySpeed = 0.0f;
            m_CurrentState = (int)DOG_BEHAVIOR_STATE.DOG_NORMAL;
            m_TrailParticleComponent = null;
            m_FireProjectileUpComponent = null;

            // The manager creates the component; the loader then fills it with Dog settings for
            // this projectile before the first update uses it.
            m_FireProjectileUpComponent = FireProjectileUpComponentManager.Singleton.CreateFireProjectileUpComponent();
            FireProjectileUp_Loader.Load_FireProjectileUpComponent(enemyprojectile, m_FireProjectileUpComponent, EnemyProjectileType.Dog);

            m_AimProjectileDownComponent = null;
            m_AimProjectileDownComponent = AimProjectileDownComponentManager.Singleton.CreateAimProjectileDownComponent();

            // The trail is only initialised if the manager returned one; every later use checks
            // for null in the same way.
            m_TrailParticleComponent = TrailParticleComponentManager.Singleton.CreateTrailParticleComponent();
            if (m_TrailParticleComponent != null)
            {
                m_TrailParticleComponent.Initialize(enemyprojectile, 0.3f, 0.1f, TRAIL_PARTICLE_TYPE.DEFAULT);
            }

            // Next(15, 30) yields 15 to 29, so after the 0.2 factor the speed lies between 3.0 and
            // 5.8; for example, 20 becomes 4.0.
            RotationSpeed = Game1.Rnd.Next(15, 30);
            RotationSpeed *= 0.2f;
            // Next(0, 2) returns 0 or 1, giving an even chance of spinning the other way.
            if (Game1.Rnd.Next(0, 2) == 0)
            {
                RotationSpeed = -RotationSpeed;
            }
        }
        //---------------------------------------------------------------------------
        private void SetDownShot(EnemyProjectile enemyprojectile, ingame_BoatManager boatmanager)
        {
            EnemyProjectileData.SetDownShot(EnemyProjectileType.Dog, enemyprojectile);
            // ArrayIndexForTargetGuy must be reset to -1 before the loader receives it by ref.
            SetUpDownShotDefaults();
            // Passes -1 for both index arguments that the dragon behaviours otherwise fill through
            // their setters.
            AimProjectileDown_Loader.Load_AimProjectileDownComponent(enemyprojectile, m_AimProjectileDownComponent, EnemyProjectileType.Dog, boatmanager, ref ArrayIndexForTargetGuy, -1, -1);
            if (m_TrailParticleComponent != null)
            {
                // Clearing m_PreDraw moves the trail out of the pre-draw pass, matching the
                // projectile itself, which PreDrawEnemyProjectile draws only while it goes upward.
                m_TrailParticleComponent.SetZDepth(0.0f);
                m_TrailParticleComponent.m_PreDraw = false;
            }
        }
        //---------------------------------------------------------------------------
        private void UpdateBehavior(float deltaTime, EnemyProjectile enemyProjectile)
        {
            enemyProjectile.Rotation += deltaTime * RotationSpeed;
        }
        //---------------------------------------------------------------------------
        private void DetachFromBoat(EnemyProjectile enemyprojectile, Vector2 boatLocation)
        {
            // Adds the boat position exactly once; calling it again would offset the dog twice, so
            // it runs only on the transition into swimming.
            enemyprojectile.vLocation = enemyprojectile.vLocation + boatLocation;
        }
        //---------------------------------------------------------------------------
        public override bool UpdateEnemyProjectile(float DeltaTime, EnemyProjectile enemyprojectile, List<ExplodingThing> explodingthings, ingame_BoatManager boatmanager)
        {
            // Rotation and animation advance in every state, including swimming, where
            // RotationSpeed is zero.
            UpdateBehavior(DeltaTime, enemyprojectile);
            enemyprojectile.UpdateAnimation(DeltaTime);
            if (m_CurrentState == (int)DOG_BEHAVIOR_STATE.DOG_NORMAL)
            {
                if (enemyprojectile.IsGoingUpwards == true)
                {
                    m_FireProjectileUpComponent.UpdateFireProjectileUpComponent(DeltaTime);
                    if (m_FireProjectileUpComponent.ReadyToEnd == true)
                    {
                        SetDownShot(enemyprojectile, boatmanager);
                    }
                }
                else
                {
                    // Aiming reads the current boat position every frame, so the descent follows a
                    // boat that moves.
                    m_AimProjectileDownComponent.UpdateAimProjectileDownComponent(DeltaTime, boatmanager.ingameboatpositioncontroller.boat.BoatPosition);
                }
                // The water check runs on both the upward and downward legs of the normal state.
                if (enemyprojectile.vLocation.Y > m_WaterLevel)
                {
                    m_SpinAwayVelocity.X = 0.0f;
                    m_SpinAwayVelocity.Y = 0.0f;
                    enemyprojectile.vLocation.Y = m_WaterLevel;
                    RotationSpeed = 0.0f;
                    enemyprojectile.Rotation = 0.0f;

                    enemyprojectile.SetUpAnimation(new Rectangle(878, 695, 26, 17), 4, true, 0.2f, 0.2f, Game1.Rnd, false, 0); 
                    // The splash is placed in world space by adding the boat position here,
                    // because DetachFromBoat has not yet converted vLocation.
                    WaterSplashManagerWorld.Singleton.CreateWaterSplash(enemyprojectile.vLocation + boatmanager.ingameboatpositioncontroller.boat.BoatPosition);
                    DetachFromBoat(enemyprojectile, boatmanager.ingameboatpositioncontroller.boat.BoatPosition);
                    m_CurrentState = (int)DOG_BEHAVIOR_STATE.DOG_SWIMMING;
                }
                // Only the normal state reports hits; the spinning and swimming branches fall
                // through to return false.
                return m_AimProjectileDownComponent.HitTarget;
            }
            else if (m_CurrentState == (int)DOG_BEHAVIOR_STATE.DOG_SPINNING_AWAY)
            {
                // The same surface transition as in the normal branch, reached when the spin-away
                // arc falls below the water line.
                if (enemyprojectile.vLocation.Y > m_WaterLevel)
                {
                    m_SpinAwayVelocity.X = 0.0f;
                    m_SpinAwayVelocity.Y = 0.0f;
                    enemyprojectile.vLocation.Y = m_WaterLevel;
                    RotationSpeed = 0.0f;
                    enemyprojectile.Rotation = 0.0f;
                    enemyprojectile.SetUpAnimation(new Rectangle(878, 695, 26, 17), 4, true, 0.2f, 0.2f, Game1.Rnd, false, 0);
                    WaterSplashManagerWorld.Singleton.CreateWaterSplash(enemyprojectile.vLocation + boatmanager.ingameboatpositioncontroller.boat.BoatPosition);
                    DetachFromBoat(enemyprojectile, boatmanager.ingameboatpositioncontroller.boat.BoatPosition);
                    m_CurrentState = (int)DOG_BEHAVIOR_STATE.DOG_SWIMMING;
                }
                else
                {
                    // Velocity is updated before position. At a DeltaTime of 0.016, Y velocity
                    // grows by 24 each frame.
                    m_SpinAwayVelocity.Y += m_Gravity * DeltaTime;
                    enemyprojectile.vLocation += m_SpinAwayVelocity * DeltaTime;
                }
            }
            else if (m_CurrentState == (int)DOG_BEHAVIOR_STATE.DOG_SWIMMING)
            {
                Vector2 currposition = enemyprojectile.vLocation;
                // The off-screen test needs screen coordinates because vLocation is in world space
                // after detaching.
                currposition = RenderMath.TranslateWorldSpaceToScreenSpace(currposition);
                // The dog counts as gone once its screen X lies a full scaled sprite width past
                // the left edge; with width 20 and scale 2, that is below -40.
                if (currposition.X < enemyprojectile.DrawRect.Width * -enemyprojectile.scale)
                {
                    enemyprojectile.bActive = false;
                    DestroyProjectile(enemyprojectile);
                }
                // Velocity is zero after entering the water, so normally only the scrolling view
                // makes the dog move on screen.
                enemyprojectile.vLocation += m_SpinAwayVelocity * DeltaTime;
            }

            return false;
        }
        //---------------------------------------------------------------------------
        public override void PreDrawEnemyProjectile(SpriteBatch pointspritebatch, EnemyProjectile enemyprojectile, Vector2 BoatLocation)
        {
            if (enemyprojectile.IsGoingUpwards == true)
            {
                enemyprojectile.WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet2, false, false, false,false, 1.0f, 0.0f, 0.0f);
            }
        }
        //---------------------------------------------------------------------------
        public override void DrawEnemyProjectile(SpriteBatch pointspritebatch, EnemyProjectile enemyprojectile, Vector2 BoatLocation)
        {
            if (enemyprojectile.IsGoingUpwards == false)
            {
                Vector2 offset = Vector2.Zero;
                // A swimming dog already holds world coordinates, so it must not get the boat
                // offset again.
                if(m_CurrentState != (int)DOG_BEHAVIOR_STATE.DOG_SWIMMING)
                {
                    offset = BoatLocation;
                }
                enemyprojectile.WorldOffsetDraw(pointspritebatch, AssetContainer.SpriteSheet2, enemyprojectile.vLocation + offset, enemyprojectile.scale, enemyprojectile.Rotation);
            }
        }
        //---------------------------------------------------------------------------
        public void SpinAway(EnemyProjectile _EnemyProjectile)
        {
            // Public so other code can knock the dog away directly; OnDestroy uses the same path.
            m_CurrentState = (int)DOG_BEHAVIOR_STATE.DOG_SPINNING_AWAY;
            m_SpinAwaySpeed = 700.0f;
            // The existing spin is kept but faster; for example, 4.0 becomes 10.0 with the same
            // sign.
            RotationSpeed *= 2.5f;
            float tempangle = UtilityFunction.GetRandomFloatRange(-1.4137167f, -0.62831855f);//-81 to -36 degrees
            // The random angle is turned into a direction vector and then scaled to 700 units per
            // second.
            m_SpinAwayVelocity = UtilityFunction.GetVector2FromAngle(tempangle);
            m_SpinAwayVelocity *= m_SpinAwaySpeed;
        }
        //---------------------------------------------------------------------------
        public override void OnDestroy(EnemyProjectile enemyprojectile)
        {
            // Destroying the dog sends it flying instead of deactivating it; it is removed only
            // after it swims off screen.
            SpinAway(enemyprojectile);
        }
        //---------------------------------------------------------------------------
        private void DestroyProjectile(EnemyProjectile enemyprojectile)
        {
            // Deactivates the projectile and flags its trail and both flight components, so their
            // managers can release them.
            enemyprojectile.bActive = false;
            enemyprojectile.SetAlpha(true, 0.0f, 1.0f, 0.0f);
            enemyprojectile.SetAllColours(1.0f, 0.0f, 0.0f);
            // The trail may be null from creation.
            if (m_TrailParticleComponent != null)
            {
                m_TrailParticleComponent.FlagForDeletion = true;
            }
            m_FireProjectileUpComponent.FlagForDeletion = true;
            m_AimProjectileDownComponent.FlagForDeletion = true;
        }
    }
}
