/*
 * Runs a unicorn enemy that first performs a fly-by and then keeps making passes that drop a
 * carpet bomb, with a particle trail behind it. Update first checks for death and applies a random
 * wobble to the vehicle offset, then moves the trail origin, then advances a state switch that
 * hands off to separate fly-by, carpet-bomb and death components. The carpet-bomb component
 * reports a drop, IsAttacking consumes that report, and HandleAttacks launches a projectile from
 * each fire point. InitializeBehavior must run before Update, because the constructor leaves
 * m_ParentReference null.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Objects;
using System;
using System.Collections.Generic;
using FendeMex.Game.Camera;
using FendeMex.Game.GameBoat;
using FendeMex.Game.ParticleSystems;
using FendeMex.TownMenu;
using FendeMex.Utility;

namespace FendeMex.Game.EnemyAttacks.EnemyVehicles
{
    /// <summary>
    /// Unicorn the bad guys
    /// </summary>
    class UnicornBehavior : EnemyVehicleBehaviour
    {
        /// <summary>
        /// InitializeBehavior starts in FLY_BY, which then moves to FLY_PAST_DROP_BOMB and stays
        /// there while passes repeat; health at zero moves to DYING.
        /// </summary>
        private enum UNICORN_STATE
        {
            IDLE,
            FLY_BY,
            FLY_PAST_DROP_BOMB,
            DYING,
            DEAD
        }

        /// <summary>
        /// Offset of the dropped bomb from the unicorn, scaled by the vehicle's scale during
        /// InitializeBehavior.
        /// </summary>
        private Vector2 m_BombDropDisplacement;
        private EnemyVehicle m_ParentReference = null;
        private DualSinOscillator m_DualSinOscillator;
        private Death_BehaviorComponent m_DeathBehaviorComponent;
        private CarpetBomb_BehaviorComponent m_CarpetBombBehaviorComponent;
        private FlyBy_BehaviorComponent m_FlyByBehaviorComponent;
        private ParticleSystemController m_ParticleSystemController;
        /// <summary>
        /// Unscaled trail position relative to the unicorn; Update scales it and flips it to match
        /// the facing direction.
        /// </summary>
        private Vector2 m_ParticleSystemDisplacement = new Vector2(-7f, 0f);
        private int m_CurrentState = (int)UNICORN_STATE.IDLE;
        /// <summary>
        /// Set each frame from the carpet-bomb component, and cleared once IsAttacking reads it.
        /// </summary>
        private bool m_HasAttacked = false;
        /// <summary>
        /// When true, BeforeBodyDraw stops drawing the carried bomb. It is reset at the start of
        /// each pass.
        /// </summary>
        private bool m_HasDroppedRock = false;
        private float m_EndLocationX;

        /// <summary>
        /// Builds all components once. The trail fades from alpha 0.3 to 0 over its one-second
        /// lifetime, and all its emission direction and force variances are zero.
        /// </summary>
        public UnicornBehavior() : base()
        {
            m_DeathBehaviorComponent = new Death_BehaviorComponent();
            m_FlyByBehaviorComponent = new FlyBy_BehaviorComponent();
            m_CarpetBombBehaviorComponent = new CarpetBomb_BehaviorComponent();
            m_ParticleSystemController = new ParticleSystemController();
            ParticleSystemLoader.LoadTrailParticleSystem(m_ParticleSystemController);
            m_ParticleSystemController.m_ParticleSystem.drawRect = new Rectangle(4, 430, 2, 6);
            m_ParticleSystemController.m_ParticleSystem.vInitialScale.X = 10f;
            m_ParticleSystemController.m_ParticleSystem.vInitialScale.Y = 3f;
            m_ParticleSystemController.m_ParticleSystem.SetDrawOriginNormalize(new Vector2(0.5f, 0.5f));
            m_ParticleSystemController.m_ParticleSystem.lifetime = 1f;
            m_ParticleSystemController.m_ParticleSystem.emissionDirectionXVariance = Tuple.Create<float, float>(0f, 0f);
            m_ParticleSystemController.m_ParticleSystem.emissionDirectionYVariance = Tuple.Create<float, float>(0f, 0f);
            m_ParticleSystemController.m_ParticleSystem.emissionForceMagnitudeVariance = Tuple.Create<float, float>(0f, 0f);
            m_ParticleSystemController.m_ParentReference = null;
            m_ParticleSystemController.m_ParticleSystem.AddTargetColorAtLifeTime(new Vector4(1f, 1f, 1f, 0.3f), 0f);
            m_ParticleSystemController.m_ParticleSystem.AddTargetColorAtLifeTime(new Vector4(1f, 1f, 1f, 0f), m_ParticleSystemController.m_ParticleSystem.lifetime);

            // Each of the first two arguments is a random value from 0.20 to 0.49 in steps of
            // 0.01, because Next(20, 50) excludes 50. The last two are three times PixelScale.
            m_DualSinOscillator = new DualSinOscillator(Game1.Rnd.Next(20, 50) * 0.01f, Game1.Rnd.Next(20, 50) * 0.01f, SceneData.PixelScale * 3, SceneData.PixelScale * 3);

            m_ParentReference = null;
        }

        /// <summary>
        /// Sets the falling start speed and gravity, and loads the death body only if data exists
        /// for it. Emission stops and the trail controller is flagged for deletion.
        /// </summary>
        public void SetDying()
        {
            m_CurrentState = (int)UNICORN_STATE.DYING;

            m_DeathBehaviorComponent.Initialize(m_ParentReference, .5f);
            ObjectData objectDataToUse = null;
            objectDataToUse = EnemyVehicleData_Getter.GetEnemyVehicleData(ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_UNICORN_DEATH);

            if (objectDataToUse != null) { m_ParentReference.LoadVehicle(objectDataToUse, true); }

            m_ParentReference.m_IsFacingLeft = true;
            m_ParentReference.m_Velocity.X = 0f;
            m_ParentReference.m_Velocity.Y = 100f;
            m_ParentReference.m_Acceleration.X = 0f;
            m_ParentReference.m_Acceleration.Y = 1200f;
            m_ParentReference.SetAlpha(true, .6f, 1f, 0f);
            m_ParentReference.m_Offset = Vector2.Zero;
            m_ParentReference.AnimationFinished = false;
            m_ParticleSystemController.StopEmission();
            m_ParticleSystemController.m_FlagForDeletion = true;
        }

        /// <summary>
        /// Places the unicorn off the left edge of the screen. It then flies right at 500, with 100
        /// health and a single fire point at (-20,10) times the scale.
        /// </summary>
        public override void InitializeBehavior(EnemyVehicle _Parent, ingame_BoatManager _BoatManager)
        {
            m_TargetIndex = -1;
            m_ParentReference = _Parent;
            m_HasAttacked = false;
            ObjectData objectDataToUse = EnemyVehicleData_Getter.GetEnemyVehicleData(ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_UNICORN_PRE_ATTACK);

            m_ParentReference.LoadVehicle(objectDataToUse, false);
            m_CurrentState = (int)UNICORN_STATE.FLY_BY;
            m_FlyByBehaviorComponent.Initialize(m_ParentReference);


            // The world position of the screen's top-left corner, less the boat's X and the scaled
            // sprite width, gives a location relative to the boat that lies one sprite width left
            // of the screen. Example: corner X -640, boat X 100, width 40 at scale 2 gives -820.
            Vector2 offscreenLocation = SEngine.RenderMath.TranslateScreenSpaceToWorldSpace(new Vector2(0f, 0f));
            offscreenLocation.X -= (_BoatManager.ingameboatpositioncontroller.boat.GetBoatPositionWithOscillatorOffset().X + m_ParentReference.DrawRect.Width * m_ParentReference.scale);

            m_ParentReference.vLocation.X = offscreenLocation.X;
            // Starts half a reference-screen height above the boat.
            m_ParentReference.vLocation.Y = -0.5f * Sengine.ReferenceScreenRes.Y;
            m_ParentReference.m_IsFacingLeft = false;
            m_ParentReference.m_Velocity.X = 500;
            m_ParentReference.m_Health = 100F;
            m_ParentReference.SetHelth(ref m_ParentReference.m_Health);
            m_BombDropDisplacement = new Vector2(-10, 0) * m_ParentReference.scale;
            // The target X is one scaled sprite width beyond half the reference screen width on
            // the left, then multiplied by the upward screen-ratio Y factor.
            m_EndLocationX = (-m_ParentReference.DrawRect.Width) * SceneData.PixelScale + -Sengine.ReferenceScreenRes.X * 0.5f;
            m_EndLocationX *= SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y;

            m_ParentReference.AddFireDisplacement(new Vector2(-20, 10) * m_ParentReference.scale);

        }
        private void Initialize_UnicornAnimation()
        {
            ObjectData objectDataToUse = null;
            objectDataToUse = EnemyVehicleData_Getter.GetEnemyVehicleData(ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_UNICORN_RUN);
            if (objectDataToUse != null)
            {
                m_ParentReference.LoadVehicle(objectDataToUse, false);
            }
        }
        /// <summary>
        /// Reloads the run body and re-arms the carpet bomb from the boat's current position. It
        /// then clears m_HasDroppedRock so the carried bomb is drawn again.
        /// </summary>
        private void Initialize_FlyPast(ingame_BoatManager _BoatManager)
        {
            Initialize_UnicornAnimation();
            m_CarpetBombBehaviorComponent.Initialize(m_ParentReference, 1, ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_UNICORN, _BoatManager.ingameboatpositioncontroller.boat.GetBoatPositionWithOscillatorOffset());
            m_CarpetBombBehaviorComponent.SetDisplacement(m_BombDropDisplacement);
            m_CurrentState = (int)UNICORN_STATE.FLY_PAST_DROP_BOMB;
            m_HasDroppedRock = false;
        }

        private void CheckTargettableByPlayer(Vector2 boatLocation)
        {
            
            // The unicorn can be targeted while its location plus the boat position lies within
            // the screen.
            m_ParentReference.FlipTargetable(UtilityFunction.CheckWorldSpacePositionWithinScreenSpace(m_ParentReference.vLocation + boatLocation));
        }

        /// <summary>
        /// On the frame health reaches zero, SetDying runs and the switch below already takes the
        /// DYING branch. In every other frame the wobble and the trail update first.
        /// </summary>
        public override void Update(float _DeltaTime, ingame_BoatManager _BoatManager, EnemyVehicle _ParentVehicle, RevisedCameraManager revisedcamera)
        {
            if (m_ParentReference.m_Health <= 0f && m_CurrentState != (int)UNICORN_STATE.DEAD && m_CurrentState != (int)UNICORN_STATE.DYING)
            {
                m_ParentReference.FlipTargetable(false);
                SetDying();
            }
            else
            {
                m_DualSinOscillator.UpdateDualSinOscillator(_DeltaTime);

                // The wobble is stored in m_Offset, which BeforeBodyDraw subtracts when drawing
                // the trail.
                m_ParentReference.m_Offset = m_DualSinOscillator.CurrentOffset;

                m_ParticleSystemController.m_ParticleSystem.origin = m_ParentReference.GetVehicleLocationWithOffset();

                // Need this to move it to the back of the unicorn
                Vector2 particleSystemDisplacement = m_ParticleSystemDisplacement * m_ParentReference.scale;
                particleSystemDisplacement.X *= Sengine.ScreenRatioUpwardsMultiplier.X;
                particleSystemDisplacement.Y *= Sengine.ScreenRatioUpwardsMultiplier.Y;
                // Example: scale 2 with ratio multipliers of 1 gives (-14,0), and when the unicorn
                // is not facing left X flips to give (14,0).
                if (!m_ParentReference.m_IsFacingLeft)
                {
                    particleSystemDisplacement.X *= -1f;
                }

                m_ParticleSystemController.m_ParticleSystem.origin += particleSystemDisplacement;
                m_ParticleSystemController.UpdateController(_DeltaTime);
                // Targetability is not updated during FLY_BY or DYING.
                if (m_CurrentState != (int)UNICORN_STATE.FLY_BY && m_CurrentState != (int)UNICORN_STATE.DYING)
                {
                    CheckTargettableByPlayer(_BoatManager.ingameboatpositioncontroller.boat.BoatPosition);
                }
            }


            switch (m_CurrentState)
            {
                case (int)UNICORN_STATE.IDLE:
                    break;
                case (int)UNICORN_STATE.FLY_BY:
                    if (m_FlyByBehaviorComponent.FinishedBehavior)
                    {
                        Initialize_FlyPast(_BoatManager);

                        // The trail becomes taller (Y scale 3 to 8) and its starting alpha rises
                        // from 0.3 to 0.5 for the bombing passes.
                        m_ParticleSystemController.m_ParticleSystem.vInitialScale.X = 10f;
                        m_ParticleSystemController.m_ParticleSystem.vInitialScale.Y = 8f;
                        m_ParticleSystemController.m_ParticleSystem.ModifyTargetColor(0, new Vector4(1f, 1f, 1f, 0.5f), 0f);
                    }
                    else
                    {
                        m_FlyByBehaviorComponent.UpdateFlyByBehavior(_DeltaTime);
                    }
                    break;
                case (int)UNICORN_STATE.FLY_PAST_DROP_BOMB:
                    // Once the unicorn is fully off the left edge of the screen, meaning its
                    // screen X is at or below minus its scaled width, a new pass starts and the
                    // bomb is re-armed.
                    if (SEngine.RenderMath.TranslateWorldSpaceToScreenSpace(m_ParentReference.vLocation + _BoatManager.ingameboatpositioncontroller.boat.GetBoatPositionWithOscillatorOffset()).X <= (-m_ParentReference.DrawRect.Width * m_ParentReference.scale))
                    {
                        Initialize_FlyPast(_BoatManager);
                    }

                    m_CarpetBombBehaviorComponent.UpdateCarpetBomb(_DeltaTime, _BoatManager);

                    // The carpet-bomb component's attack report is copied here each frame, for
                    // HandleAttacks to consume at the end of Update.
                    m_HasAttacked = m_CarpetBombBehaviorComponent.IsAttacking();
                    break;
                case (int)UNICORN_STATE.DYING:
                    if (!m_DeathBehaviorComponent.FinishedBehavior)
                    {
                        m_DeathBehaviorComponent.UpdateDeathBehavior(_DeltaTime);
                    }
                    break;
                case (int)UNICORN_STATE.DEAD:
                    break;
            }

            // Runs in every state, but fires only on a frame when the bomb component has reported
            // a drop.
            HandleAttacks();
        }

        private void HandleAttacks()
        {
            if (IsAttacking())
            {
                List<Vector2> FireLocations = m_ParentReference.GetFireLocations();

                for (int i = 0; i < FireLocations.Count; i++)
                {
                    // The spawn point is the unicorn's offset location plus each fire
                    // displacement, aimed at m_TargetIndex, which InitializeBehavior sets to -1.
                    EnemyProjectileLauncher.LaunchEnemyProjectile(EnemyProjectileType.Unicorn_Rainbow_Vomit, m_ParentReference.GetVehicleLocationWithOffset() + FireLocations[i], true, m_TargetIndex);
                }
            }
        }

        public override void AfterBodyDraw(SpriteBatch _SpriteBatch, Vector2 _Offset, Vector2 _Scale, Vector2 _ParentPosition)
        {
            // Draws the carpet bomb every frame, whether or not it has been dropped.
            m_CarpetBombBehaviorComponent.DrawCarpetBomb(_SpriteBatch, _Offset, _Scale);
        }

        public override void BeforeBodyDraw(SpriteBatch _SpriteBatch, Vector2 _Offset, Vector2 _Scale, Vector2 _ParentPosition)
        {
            // The trail origin already follows the wobbling location, so the vehicle's m_Offset is
            // subtracted from the draw offset.
            m_ParticleSystemController.DrawController(_SpriteBatch, AssetContainer.SpriteSheet2, _Offset - m_ParentReference.m_Offset);
            // The carried bomb is drawn here only until IsAttacking reports the drop.
            if (!m_HasDroppedRock)
            {
                m_CarpetBombBehaviorComponent.DrawCarpetBomb(_SpriteBatch, _Offset, _Scale);
            }
        }

        public override bool IsAttacking()
        {
            // Clears the flag as it is read, so each drop gives at most one true result, and marks
            // the bomb as dropped for BeforeBodyDraw.
            if (m_HasAttacked)
            {
                m_HasAttacked = false;
                m_HasDroppedRock = true;
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
