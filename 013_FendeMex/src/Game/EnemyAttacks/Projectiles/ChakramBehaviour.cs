/*
 * Moves a spinning chakram enemy projectile through three stages: a rise, a descent that tracks
 * the boat, and a spin-away that ends at the water line. While in the normal state, the fire-up
 * component drives the rise until it reports ReadyToEnd. SetDownShot then loads the aim-down
 * component, and each update returns that component's HitTarget flag. OnDestroy switches to the
 * spin-away state, where gravity pulls the chakram down until it passes the water line and is
 * removed. The rise is drawn in PreDraw and the descent in Draw, offset by the boat position.
 */
#region Using Statements
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using SEngine;
using SEngine.Particles;

using FendeMex.Utility;
using FendeMex.TownMenu;

using FendeMex.Game.EnemyAttacks.EnemyProjectileComponent;
#endregion

namespace FendeMex.Game.EnemyAttacks.Projectiles
{
    class ChakramBehaviour : EnemyProjectileBehavior
    {
        enum CHAKRAM_BEHAVIOUR_STATE
        {
            CHAKRAM_NORMAL,
            CHAKRAM_SPINNING_AWAY
        }

        /// <summary>
        /// The state is stored as an int cast from the enum, so every comparison casts the enum
        /// back. Only SpinAway moves it out of the normal state, and nothing here moves it back.
        /// </summary>
        int m_CurrentState = (int)(CHAKRAM_BEHAVIOUR_STATE.CHAKRAM_NORMAL);
        TrailParticleComponent m_TrailParticleComponent;
        FireProjectileUpComponent m_FireProjectileUpComponent;
        AimProjectileDownComponent m_AimProjectileDownComponent;

        /// <summary>
        /// Gravity adds to Y, so a larger Y means lower. The chakram counts as in the water once
        /// vLocation.Y goes past -20.
        /// </summary>
        float m_WaterLevel = -20.0f;
        float m_Gravity = 1500.0f;
        /// <summary>
        /// This velocity is only used in the spin-away state. It stays zero until SpinAway sets it.
        /// </summary>
        Vector2 m_SpinAwayVelocity;
        float m_SpinAwaySpeed;
        /// <summary>
        /// Radians per second added to Rotation on every update, in every state. The constructor
        /// picks its size and sign, and SpinAway triples it.
        /// </summary>
        float RotationSpeed;
        public ChakramBehaviour(EnemyProjectile enemyprojectile)
        {
            m_SpinAwayVelocity = Vector2.Zero;
            m_SpinAwaySpeed = 0.0f;

            m_CurrentState = (int)(CHAKRAM_BEHAVIOUR_STATE.CHAKRAM_NORMAL);
            m_TrailParticleComponent = null;
            m_FireProjectileUpComponent = null;
            m_AimProjectileDownComponent = null;

            // Fire Up Projectile 
            m_FireProjectileUpComponent = FireProjectileUpComponentManager.Singleton.CreateFireProjectileUpComponent();
            // Fills the fire-up component with chakram settings for this projectile. The update
            // path calls it without a null check, so it must be loaded here.
            FireProjectileUp_Loader.Load_FireProjectileUpComponent(enemyprojectile, m_FireProjectileUpComponent, EnemyProjectileType.Chakram);

            // Aim Projectile Down
            m_AimProjectileDownComponent = AimProjectileDownComponentManager.Singleton.CreateAimProjectileDownComponent();

            // Load Trail particle component
            m_TrailParticleComponent = TrailParticleComponentManager.Singleton.CreateTrailParticleComponent();

            // The manager's result is checked for null, and trail set-up, depth changes and
            // drawing are skipped when none was handed out.
            if (m_TrailParticleComponent != null)
            {
                m_TrailParticleComponent.Initialize(enemyprojectile, 0.05f, 0.3f, TRAIL_PARTICLE_TYPE.DEFAULT);
            }

            // Next(20, 40) gives an integer from 20 to 39, and 0.3 scales it to 6.0 to 11.7 rad/s.
            // For example, 30 becomes 9.0.
            RotationSpeed = Game1.Rnd.Next(20, 40);
            RotationSpeed *= 0.3f;

            // Next(0, 2) returns 0 or 1, so about half of all chakrams spin the opposite way.
            if(Game1.Rnd.Next(0, 2) == 0 )
            {
                RotationSpeed = -RotationSpeed;
            }
        }

        /// <summary>
        /// Called when the rise reports ReadyToEnd. It resets the projectile for the down shot,
        /// applies the base defaults, then aims the descent at the boat. ArrayIndexForTargetGuy is
        /// passed by ref, so the loader can change which target it holds.
        /// </summary>
        private void SetDownShot(EnemyProjectile enemyprojectile, FendeMex.Game.GameBoat.ingame_BoatManager boatmanager)
        {
            EnemyProjectileData.SetDownShot(EnemyProjectileType.Chakram, enemyprojectile);
            SetUpDownShotDefaults();

            // Aim Projectile Down component

            AimProjectileDown_Loader.Load_AimProjectileDownComponent(enemyprojectile, m_AimProjectileDownComponent,
                EnemyProjectileType.Chakram, boatmanager, ref ArrayIndexForTargetGuy);

            if (m_TrailParticleComponent != null)
            {
                // Change depth usage for trail particles
                m_TrailParticleComponent.SetZDepth(0.0f);
                // From here on, the trail is drawn by DrawEnemyProjectile with the boat offset
                // rather than by PreDraw. Its depth and pre-draw flag are reset to match.
                m_TrailParticleComponent.m_PreDraw = false;
            }
        }

        private void UpdateBehavior(float deltaTime, EnemyProjectile enemyProjectile)
        {
            enemyProjectile.Rotation += deltaTime * RotationSpeed;
        }

        public override bool UpdateEnemyProjectile(float DeltaTime, EnemyProjectile enemyprojectile, List<ExplodingThing> explodingthings, FendeMex.Game.GameBoat.ingame_BoatManager boatmanager)
        {
            UpdateBehavior(DeltaTime, enemyprojectile);
            enemyprojectile.UpdateAnimation(DeltaTime);

            if (m_CurrentState == (int)(CHAKRAM_BEHAVIOUR_STATE.CHAKRAM_NORMAL))
            {
                if (enemyprojectile.IsGoingUpwards)
                {
                    // Update fire projectile up component
                    m_FireProjectileUpComponent.UpdateFireProjectileUpComponent(DeltaTime);

                    if (m_FireProjectileUpComponent.ReadyToEnd)
                    {
                        SetDownShot(enemyprojectile, boatmanager);
                    }
                }
                else
                {
                    // Update aim down projectile component
                    m_AimProjectileDownComponent.UpdateAimProjectileDownComponent(DeltaTime, boatmanager.ingameboatpositioncontroller.boat.BoatPosition);

                    // A hit deactivates the chakram and flags all three components, the same
                    // release DestroyProjectile performs but without the fade and colour change.
                    if (m_AimProjectileDownComponent.HitTarget)
                    {
                        enemyprojectile.bActive = false;
                        m_TrailParticleComponent.FlagForDeletion = true;
                        m_FireProjectileUpComponent.FlagForDeletion = true;
                        m_AimProjectileDownComponent.FlagForDeletion = true;
                    }
                }

                // In the normal state this returns the aim component's HitTarget, even while
                // rising. The spin-away branch always returns false.
                return m_AimProjectileDownComponent.HitTarget;
            }
            else
            {
                // Chakram Behaviour state spinning away
                if (m_CurrentState == (int)(CHAKRAM_BEHAVIOUR_STATE.CHAKRAM_SPINNING_AWAY))
                {
                    // The water test runs before this frame's move, so a crossing made last frame
                    // is handled now. The splash adds the boat position because vLocation is
                    // relative to the boat.
                    if (enemyprojectile.vLocation.Y > m_WaterLevel)
                    {
                        enemyprojectile.bActive = false;
                        DestroyProjectile(enemyprojectile);
                        FendeMex.Game.WaterSplashSystem.WaterSplashManagerWorld.Singleton.CreateWaterSplash(enemyprojectile.vLocation + boatmanager.ingameboatpositioncontroller.boat.BoatPosition);
                    }

                    // Velocity is updated before position. At 60 updates per second, Y velocity
                    // grows by 1500/60 = 25 each frame.
                    m_SpinAwayVelocity.Y += m_Gravity * DeltaTime;

                    enemyprojectile.vLocation += m_SpinAwayVelocity * DeltaTime;
                }
                return false;
            }
        }

        /// <summary>
        /// Draws only during the rise, with the trail at zero offset. The descent is drawn by
        /// DrawEnemyProjectile instead.
        /// </summary>
        public override void PreDrawEnemyProjectile(SpriteBatch pointspritebatch, EnemyProjectile enemyprojectile, Vector2 BoatLocation)
        {
            if (enemyprojectile.IsGoingUpwards)
            {
                // Only draw trail during fire
                if (m_TrailParticleComponent != null)
                {
                    m_TrailParticleComponent.DrawTrailParticleComponent_WorldOffsetDistanceDraw(pointspritebatch, Vector2.Zero);
                }

                enemyprojectile.WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet2, false, false, false, false, 1.0f, 0.0f, 0.0f);
            }
        }

        /// <summary>
        /// Draws the descent and the spin-away. vLocation is relative to the boat, so BoatLocation
        /// is added to get the draw position.
        /// </summary>
        public override void DrawEnemyProjectile(SpriteBatch pointspritebatch, EnemyProjectile enemyprojectile, Vector2 BoatLocation)
        {
            if(!enemyprojectile.IsGoingUpwards)
            {
                if (m_TrailParticleComponent != null)
                {
                    m_TrailParticleComponent.DrawTrailParticleComponent_WorldOffsetDraw(pointspritebatch, BoatLocation);
                }

                enemyprojectile.WorldOffsetDraw(pointspritebatch, AssetContainer.SpriteSheet2,
                enemyprojectile.vLocation + BoatLocation, enemyprojectile.scale, enemyprojectile.Rotation);
            }
        }

        /// <summary>
        /// Picks an angle between -0.45π and -0.20π (about -81° to -36°), turns it into a vector
        /// with GetVector2FromAngle, and scales it to 1000. Rotation triples, for example from 9 to
        /// 27 rad/s.
        /// </summary>
        public void SpinAway(EnemyProjectile _EnemyProjectile)
        {
            m_CurrentState = (int)(CHAKRAM_BEHAVIOUR_STATE.CHAKRAM_SPINNING_AWAY);

            m_SpinAwaySpeed = 1000.0f;

            RotationSpeed *= 3.0f;

            float SpinAwayAngle = UtilityFunction.GetRandomFloatRange(-0.45f * (float)Math.PI, -0.20f * (float)Math.PI);

            m_SpinAwayVelocity = UtilityFunction.GetVector2FromAngle(SpinAwayAngle);

            m_SpinAwayVelocity *= m_SpinAwaySpeed;
        }

        /// <summary>
        /// Destruction does not remove the chakram at once. It switches to the spin-away state, and
        /// removal comes when it reaches the water line.
        /// </summary>
        public override void OnDestroy(EnemyProjectile enemyprojectile)
        {
            SpinAway(enemyprojectile);
        }

        /// <summary>
        /// Deactivates the chakram, sets its alpha and colours, and flags every component the
        /// constructor took from the managers for deletion.
        /// </summary>
        private void DestroyProjectile(EnemyProjectile enemyprojectile)
        {
            enemyprojectile.bActive = false;
            enemyprojectile.SetAlpha(true, 0.0f, 1.0f, 0.0f);
            enemyprojectile.SetAllColours(1.0f, 0.0f, 0.0f);
            m_TrailParticleComponent.FlagForDeletion = true;
            m_FireProjectileUpComponent.FlagForDeletion = true;
            m_AimProjectileDownComponent.FlagForDeletion = true;
        }
    }
}
