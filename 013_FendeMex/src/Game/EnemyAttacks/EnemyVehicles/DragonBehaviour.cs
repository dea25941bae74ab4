/*
 * Drives a dragon enemy through a fixed route each frame: it enters from beyond the left screen
 * edge moving right, switches to carpet bombing when the fly-by component reports finished, then
 * switches to hover attacking when carpet bombing finishes. Each switch loads new sprite data onto
 * the parent and replaces its fire displacement, so later fireballs spawn from the new pose. The
 * active attack component's IsAttacking result is copied into m_HasFired_FireBall, and
 * HandleAttacks reads and clears that flag at the end of Update to launch fireballs. At zero
 * health SetDying loads the death sprite, sets the body's Y motion and hands control to the death
 * component.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Objects;
using System.Collections.Generic;
using FendeMex.Game.Camera;
using FendeMex.Game.GameBoat;
using FendeMex.TownMenu;
using FendeMex.Utility;

namespace FendeMex.Game.EnemyAttacks.EnemyVehicles
{
    internal class DragonBehaviour : EnemyVehicleBehaviour
    {
        // Behavior route: FlyBy -> Carpet -> Hover

        private const int m_CarpetBombTimes = 2;

        /// <summary>
        /// Values are kept in m_CurrentState as an int, so every comparison casts; IDLE is 0, the
        /// field's starting value.
        /// </summary>
        private enum DRAGON_STATE
        {
            IDLE = 0,
            FLY_BY,
            CARPET_BOMBING,
            HOVER_ATTACK,
            DYING,
            DEAD
        }

        /// <summary>
        /// Stays IDLE until InitializeBehavior sets FLY_BY; InitializeBehavior must run before
        /// Update because the constructor leaves m_ParentReference null and Update dereferences it.
        /// </summary>
        int m_CurrentState = (int) DRAGON_STATE.IDLE;
        EnemyVehicle m_ParentReference;

        /// <summary>
        /// Overwritten from the active attack component every frame and cleared when IsAttacking
        /// reads it, so it means "fire on this frame" rather than "has ever fired".
        /// </summary>
        bool m_HasFired_FireBall = false;
        DualSinOscillator m_DualSinOscillator;
        FlyBy_BehaviorComponent m_FlyByBehaviorComponent;
        Death_BehaviorComponent m_DeathBehaviorComponent;

        /* Attack Components START */
        HoverAttack_BehaviorComponent m_HoverAttackComponent;
        CarpetBomb_BehaviorComponent m_CarpetBombComponent;

        public DragonBehaviour()
        {
            m_HoverAttackComponent = new HoverAttack_BehaviorComponent();
            m_CarpetBombComponent = new CarpetBomb_BehaviorComponent();

            m_FlyByBehaviorComponent = new FlyBy_BehaviorComponent();
            m_DeathBehaviorComponent = new Death_BehaviorComponent();

            // The first two arguments are random values from 0.20 to 0.49 (Next excludes 50), so
            // the wobble differs per dragon; both amplitudes are three times SceneData.PixelScale.
            m_DualSinOscillator = new DualSinOscillator(Game1.Rnd.Next(20,50)*0.01f,
                                                        Game1.Rnd.Next(20,50)*0.01f,
                                                        SceneData.PixelScale * 3.0f,
                                                        SceneData.PixelScale * 3.0f);

            m_ParentReference = null;
        }

        /// <summary>
        /// Stops the hover attack component whatever state the dragon was in, then gives the body a
        /// Y velocity of 100 and a Y acceleration of 1200 and starts a fade through SetAlpha.
        /// </summary>
        public void SetDying()
        {
            m_CurrentState = (int)DRAGON_STATE.DYING;
            m_HoverAttackComponent.HaltBehaviorCompletely();

            m_DeathBehaviorComponent.Initialize(m_ParentReference, 0.6f);
            
            ObjectData vehicleData = null;
            // If no death sprite data exists, the current sprite is kept and the rest of the death
            // setup still runs.
            vehicleData = EnemyVehicleData_Getter.GetEnemyVehicleData(ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_DRAGON_DEATH);

            if(vehicleData != null)
            {
                m_ParentReference.LoadVehicle(vehicleData, true);
            }

            m_ParentReference.m_IsFacingLeft = true;
            m_ParentReference.m_Velocity.X = 0.0f;
            m_ParentReference.m_Velocity.Y = 100.0f;
            m_ParentReference.m_Acceleration.X = 0;
            m_ParentReference.m_Acceleration.Y = 1200.0f;
            m_ParentReference.SetAlpha(true, 0.6f, 1f, 0f);

            m_ParentReference.m_Offset = Vector2.Zero;

            m_ParentReference.AnimationFinished = false;
        }

        /// <summary>
        /// Places the dragon one scaled sprite width beyond the left screen edge, with X relative
        /// to the boat. Example: left edge at world X 0, boat X 400, width 64, scale 2 gives X = 0
        /// - (400 + 128) = -528; adding the boat X back gives -128, exactly one width off screen.
        /// </summary>
        public override void InitializeBehavior(EnemyVehicle parent, ingame_BoatManager _BoatManager)
        {
            m_TargetIndex = -1;

            // Initialize a reference
            m_ParentReference = parent;

            // For carpet bombs
            m_HasFired_FireBall = false;

            parent.m_Health = 25.0f;
            parent.SetHelth(ref parent.m_Health);

            // Initialize Data From Start
            ObjectData _VehicleData = EnemyVehicleData_Getter.GetEnemyVehicleData(ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_DRAGON_FLYBY);
            m_ParentReference.LoadVehicle(_VehicleData, false);

            m_CurrentState = (int)DRAGON_STATE.FLY_BY;
            m_FlyByBehaviorComponent.Initialize(m_ParentReference);

            Vector2 _Displacement = RenderMath.TranslateScreenSpaceToWorldSpace(new Vector2(0, 0));
            _Displacement.X -= _BoatManager.ingameboatpositioncontroller.boat.GetBoatPositionWithOscillatorOffset().X + m_ParentReference.DrawRect.Width * m_ParentReference.scale;
            m_ParentReference.vLocation.X = _Displacement.X;
            m_ParentReference.vLocation.Y = -(SEngine.Sengine.ReferenceScreenRes.Y * 0.5f);
            m_ParentReference.m_IsFacingLeft = false;
            m_ParentReference.m_Velocity.X = 500.0f;
        }

        /// <summary>
        /// vLocation is relative to the boat, so the boat location is added to get a world
        /// position; the parent is targetable only while that point is on screen.
        /// </summary>
        private void CheckTargettableByPlayer(Vector2 boatLocation)
        {
            m_ParentReference.FlipTargetable(UtilityFunction.CheckWorldSpacePositionWithinScreenSpace(m_ParentReference.vLocation + boatLocation));
        }

        /// <summary>
        /// The death check runs first and is skipped once DYING or DEAD, so SetDying runs once. On
        /// that frame the state is already DYING, so the death component is also updated in the
        /// same call.
        /// </summary>
        public override void Update(float deltaTime, ingame_BoatManager _BoatManager, EnemyVehicle _ParentVehicle, RevisedCameraManager revisedcamera)
        {
            if (m_ParentReference.m_Health <= 0 && m_CurrentState != (int)DRAGON_STATE.DYING && m_CurrentState != (int)DRAGON_STATE.DEAD)
            {
                SetDying();
            }
            else
            {
                // During FLY_BY the targetable flag is not refreshed and keeps its previous value.
                if(m_CurrentState != (int)DRAGON_STATE.FLY_BY)
                {
                    CheckTargettableByPlayer(_BoatManager.ingameboatpositioncontroller.boat.BoatPosition);
                }
                
                m_DualSinOscillator.UpdateDualSinOscillator(deltaTime);
                m_ParentReference.m_Offset = m_DualSinOscillator.CurrentOffset;
            }

            if (m_CurrentState == (int)DRAGON_STATE.HOVER_ATTACK)
            {
                m_HoverAttackComponent.UpdateHoverAttack(deltaTime);
                // Copied each frame, so the flag only holds the hover component's latest answer.
                m_HasFired_FireBall = m_HoverAttackComponent.IsAttacking();
            }
            else if (m_CurrentState == (int)DRAGON_STATE.CARPET_BOMBING)
            {
                if (m_CarpetBombComponent.FinishedBehavior)
                {
                    // Hover setup: load the hover sprite, replace the fire point with (-28, 20)
                    // scaled, e.g. (-56, 40) at scale 2, then start the hover component with its
                    // own displacement.
                    m_CurrentState = (int)DRAGON_STATE.HOVER_ATTACK;

                    ObjectData _VehicleData = EnemyVehicleData_Getter.GetEnemyVehicleData(ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_DRAGON_HOVER);
                    m_ParentReference.LoadVehicle(_VehicleData, false);

                    m_ParentReference.ClearFireDisplacement();
                    m_ParentReference.AddFireDisplacement(new Vector2(-28 * m_ParentReference.scale, 20 * m_ParentReference.scale));
                    
                    m_HoverAttackComponent.Initialize(m_ParentReference, 0.75f, 2.0f);

                    m_HoverAttackComponent.SetDisplacement(new Vector2(-15.5f, 6) * m_ParentReference.scale);
                }
                else
                {
                    m_CarpetBombComponent.UpdateCarpetBomb(deltaTime, _BoatManager);
                    m_HasFired_FireBall = m_CarpetBombComponent.IsAttacking();
                }
            }
            else if (m_CurrentState == (int)DRAGON_STATE.FLY_BY)
            {
                if (m_FlyByBehaviorComponent.FinishedBehavior)
                {
                    m_CurrentState = (int)DRAGON_STATE.CARPET_BOMBING;

                    // The boat position including its oscillator offset is read once here, at the
                    // moment carpet bombing begins.
                    m_CarpetBombComponent.Initialize(m_ParentReference, 
                        m_CarpetBombTimes, m_ParentReference.m_EnemyVehicleType, _BoatManager.ingameboatpositioncontroller.boat.GetBoatPositionWithOscillatorOffset());

                    m_CarpetBombComponent.SetDisplacement(new Vector2(-25, 6.5f) * m_ParentReference.scale);

                    ObjectData _VehicleData = EnemyVehicleData_Getter.GetEnemyVehicleData(ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_DRAGON_GLIDING);
                    m_ParentReference.LoadVehicle(_VehicleData, false);

                    m_ParentReference.ClearFireDisplacement();
                    m_ParentReference.AddFireDisplacement(new Vector2(-40 * m_ParentReference.scale, 25 * m_ParentReference.scale));
                }
                else
                {
                    m_FlyByBehaviorComponent.UpdateFlyByBehavior(deltaTime);
                }
            }
            else if (m_CurrentState == (int)DRAGON_STATE.DYING)
            {
                // A finished death component leaves nothing for this branch to do.
                if (m_DeathBehaviorComponent.FinishedBehavior)
                {
                }
                else
                {
                    m_DeathBehaviorComponent.UpdateDeathBehavior(deltaTime);
                }
            }
            else if (m_CurrentState == (int)DRAGON_STATE.DEAD)
            { 
            }

            // Runs in every state; launches only happen when an attack component has set the flag
            // this frame.
            HandleAttacks();
        }

        /// <summary>
        /// Launches one Dragon_Fireball for each fire location returned by the parent, offset from
        /// the body position, with target index -1.
        /// </summary>
        private void HandleAttacks()
        {
            if (IsAttacking())
            {
                List<Vector2> _ListOfFireLocations = m_ParentReference.GetFireLocations();

                for (int i = 0; i < _ListOfFireLocations.Count; i++)
                {
                    EnemyProjectileLauncher.LaunchEnemyProjectile(EnemyProjectileType.Dragon_Fireball, m_ParentReference.GetVehicleLocationWithOffset() + _ListOfFireLocations[i], true, -1);
                }
            }
        }

        /// <summary>
        /// Only the two attack states draw extra visuals over the body; fly-by and dying draw
        /// nothing here.
        /// </summary>
        public override void AfterBodyDraw(SpriteBatch _SpriteBatch, Vector2 _Offset, Vector2 _Scale, Vector2 _ParentPosition)
        {
            if (m_CurrentState == (int)DRAGON_STATE.HOVER_ATTACK)
            {
                m_HoverAttackComponent.DrawHoverAttack(_SpriteBatch, _Offset, _Scale);
            }
            else if (m_CurrentState == (int) DRAGON_STATE.CARPET_BOMBING)
            {
                m_CarpetBombComponent.DrawCarpetBomb(_SpriteBatch, _Offset, _Scale);
            }
        }

        public override void BeforeBodyDraw(SpriteBatch _SpriteBatch, Vector2 _Offset, Vector2 _Scale, Vector2 _ParentPosition)
        {
        }

        /// <summary>
        /// Read-and-clear: only the first call after the flag is set returns true, so any other
        /// caller earlier in the same frame would consume the shot before HandleAttacks sees it.
        /// </summary>
        public override bool IsAttacking()
        {
            if(m_HasFired_FireBall)
            {
                m_HasFired_FireBall = false;
                return true;
            }

            return false;
        }

    }
}
