/*
 * Drives a griffin enemy that enters from beyond the left screen edge like the dragon, then
 * crosses the screen again and again, dropping one boulder per pass at a randomly chosen occupied
 * seat. When the fly-by finishes, Initialize_FlyPast loads the flying sprite, re-initializes the
 * bomb drop component with the rock sprite, picks a target seat (its index goes into m_TargetIndex
 * and its X becomes the drop X) and clears m_HasDroppedRock. When the bomb drop component reports
 * finished, Update sets m_HasAttacked; HandleAttacks then reads it through IsAttacking, launches a
 * Griffin_Boulder aimed at that seat, and marks the rock dropped so it is no longer pre-drawn with
 * the body. At zero health SetDying switches to the death sprite and death component, while the
 * bomb drop component keeps updating.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.Game.Camera;
using FendeMex.Game.GameBoat;
using SEngine.Objects;
using FendeMex.Utility;
using FendeMex.TownMenu;

namespace FendeMex.Game.EnemyAttacks.EnemyVehicles
{
    internal class GriffinBehavior : EnemyVehicleBehaviour
    {
        private const int m_CarpetBombTimes = 2;

        private enum GRIFFIN_STATE
        {
            IDLE = 0,
            FLY_BY,
            FLY_PAST_DROP_BOMB,
            DYING,
            DEAD
        }

        int m_CurrentState = (int)GRIFFIN_STATE.IDLE;
        EnemyVehicle m_ParentReference;
        bool m_HasAttacked = false;
        /// <summary>
        /// True once this pass's boulder has been launched; blocks further launches and hides the
        /// carried rock until Initialize_FlyPast clears it.
        /// </summary>
        bool m_HasDroppedRock = false;
        /// <summary>
        /// Set in InitializeBehavior to (-7, 15) scaled, e.g. (-14, 30) at scale 2, and given to
        /// both the bomb drop component and the parent's fire locations, so the launched boulder
        /// starts where the carried rock is drawn.
        /// </summary>
        Vector2 m_BombDropDisplacement;
        /// <summary>
        /// World position of the targeted seat; only its X is used, as the bomb drop X.
        /// </summary>
        Vector2 m_TargetRowerPosition;

        DualSinOscillator m_DualSinOscillator;

        /* Attack Components START */
        FlyBy_BehaviorComponent m_FlyByBehaviorComponent;
        BombDrop_BehaviorComponent m_BombDropBehaviorComponent;
        Death_BehaviorComponent m_DeathBehaviorComponent;

        public GriffinBehavior()
        {         
            m_FlyByBehaviorComponent = new FlyBy_BehaviorComponent();
            m_DeathBehaviorComponent = new Death_BehaviorComponent();
            m_BombDropBehaviorComponent = new BombDrop_BehaviorComponent();

            m_DualSinOscillator = new DualSinOscillator(Game1.Rnd.Next(20, 50) * 0.01f,
                                                        Game1.Rnd.Next(20, 50) * 0.01f,
                                                        SceneData.PixelScale * 3.0f,
                                                        SceneData.PixelScale * 3.0f);

            m_ParentReference = null;
        }

        /// <summary>
        /// Tells the bomb drop component the parent is dead before swapping sprites, then gives the
        /// body a Y velocity of 100 and a Y acceleration of 1200 and starts a fade through
        /// SetAlpha.
        /// </summary>
        public void SetDying()
        {
            m_CurrentState = (int)GRIFFIN_STATE.DYING;

            m_DeathBehaviorComponent.Initialize(m_ParentReference, 0.5f);

            ObjectData _VehicleData = null;
            // If no death sprite data exists, the current sprite stays and the rest of the death
            // setup still runs.
            _VehicleData = EnemyVehicleData_Getter.GetEnemyVehicleData(ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_GRIFFIN_DEATH);
            m_BombDropBehaviorComponent.SetParentDead();
            if (_VehicleData != null)
            {
                m_ParentReference.LoadVehicle(_VehicleData, true);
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
        /// Uses the same off-screen placement as the dragon: one scaled sprite width beyond the
        /// left screen edge, with X relative to the boat, moving right at 500; health is set to 10.
        /// </summary>
        public override void InitializeBehavior(EnemyVehicle _Parent, ingame_BoatManager _BoatManager)
        {
            m_TargetIndex = -1;

            // Initialize a reference
            m_ParentReference = _Parent;

            m_HasAttacked = false;

            // Initialize Data From Start
            ObjectData _VehicleData = EnemyVehicleData_Getter.GetEnemyVehicleData(ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_GRIFFIN_PRE_ATTACK);
            m_ParentReference.LoadVehicle(_VehicleData, false);

            m_CurrentState = (int)GRIFFIN_STATE.FLY_BY;
            m_FlyByBehaviorComponent.Initialize(m_ParentReference);

            Vector2 _Displacement = RenderMath.TranslateScreenSpaceToWorldSpace(new Vector2(0, 0));
            _Displacement.X -= _BoatManager.ingameboatpositioncontroller.boat.GetBoatPositionWithOscillatorOffset().X + m_ParentReference.DrawRect.Width * m_ParentReference.scale;
            m_ParentReference.vLocation.X = _Displacement.X;
            m_ParentReference.vLocation.Y = -(SEngine.Sengine.ReferenceScreenRes.Y * 0.5f);
            m_ParentReference.m_IsFacingLeft = false;
            m_ParentReference.m_Velocity.X = 500.0f;
            m_ParentReference.m_Health = 10.0f;
            m_ParentReference.SetHelth(ref m_ParentReference.m_Health);

            // Reset
            m_BombDropDisplacement = new Vector2(-7, 15) * m_ParentReference.scale;
        }

        /// <summary>
        /// Loads the flying sprite when its data exists and re-initializes the bomb drop component
        /// with the rock sprite data, then reapplies the bomb displacement.
        /// </summary>
        private void Initialize_GriffinAnimation()
        {
            ObjectData _VehicleData = null;
            _VehicleData = EnemyVehicleData_Getter.GetEnemyVehicleData(ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_GRIFFIN_FLY);

            if (_VehicleData != null)
            {
                m_ParentReference.LoadVehicle(_VehicleData, false);
            }

            m_BombDropBehaviorComponent.Initialize(m_ParentReference, EnemyVehicleData_Getter.GetEnemyVehicleData(ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_GRIFFIN_ROCK), null, -400.0f);
            m_BombDropBehaviorComponent.SetBombDisplacement(m_BombDropDisplacement);
        }

        /// <summary>
        /// Runs at the end of the fly-by and again on every pass. Initialize_Bomb is called before
        /// the drop X is set, so the chosen seat's X replaces any X that Initialize_Bomb stored in
        /// m_BombDropLocationX.
        /// </summary>
        private void Initialize_FlyPast(ingame_BoatManager _BoatManager)
        {
            Initialize_GriffinAnimation();
            // Determine where the bomb will drop
            m_BombDropBehaviorComponent.Initialize_Bomb(_BoatManager.ingameboatpositioncontroller.boat.GetBoatPositionWithOscillatorOffset());

            // Let the Griffin launch the Boulder
            m_ParentReference.ClearFireDisplacement();
            m_ParentReference.AddFireDisplacement(m_BombDropDisplacement);

            m_CurrentState = (int)GRIFFIN_STATE.FLY_PAST_DROP_BOMB;

            // Get a target Position
            m_TargetRowerPosition = _BoatManager.GetRandomOccupiedSeatLocation(ref m_TargetIndex);
            m_BombDropBehaviorComponent.m_BombDropLocationX = m_TargetRowerPosition.X;

            m_HasDroppedRock = false;
        }

        private void CheckTargettableByPlayer(Vector2 boatLocation)
        {
            m_ParentReference.FlipTargetable(UtilityFunction.CheckWorldSpacePositionWithinScreenSpace(m_ParentReference.vLocation + boatLocation));
        }

        /// <summary>
        /// The death check runs first and is skipped once DYING or DEAD, so SetDying runs once and
        /// makes the griffin untargetable; the oscillator and targeting updates are skipped while
        /// dying.
        /// </summary>
        public override void Update(float _DeltaTime, ingame_BoatManager _BoatManager, EnemyVehicle _ParentVehicle, RevisedCameraManager revisedcamera)
        {
            

            if (m_ParentReference.m_Health <= 0 && m_CurrentState != (int)GRIFFIN_STATE.DYING && m_CurrentState != (int)GRIFFIN_STATE.DEAD)
            {
                m_ParentReference.FlipTargetable(false);
                SetDying();
            }
            else if (m_CurrentState != (int)GRIFFIN_STATE.DYING && m_CurrentState != (int)GRIFFIN_STATE.DEAD)
            {
                m_DualSinOscillator.UpdateDualSinOscillator(_DeltaTime);
                m_ParentReference.m_Offset = m_DualSinOscillator.CurrentOffset;

                if (m_CurrentState != (int)GRIFFIN_STATE.FLY_BY)
                {
                    CheckTargettableByPlayer(_BoatManager.ingameboatpositioncontroller.boat.BoatPosition);
                }
            }

            if (m_CurrentState == (int)GRIFFIN_STATE.IDLE)
            {
            }
            else if (m_CurrentState == (int)GRIFFIN_STATE.FLY_BY)
            {
                if (m_FlyByBehaviorComponent.FinishedBehavior)
                {
                    Initialize_FlyPast(_BoatManager);
                }
                else
                {
                    m_FlyByBehaviorComponent.UpdateFlyByBehavior(_DeltaTime);
                }
            }
            else if (m_CurrentState == (int)GRIFFIN_STATE.FLY_PAST_DROP_BOMB)
            {
                // Converts the boat-relative position to screen space to tell when the griffin has
                // crossed the whole screen.
                Vector2 _ScreenSpaceVector = RenderMath.TranslateWorldSpaceToScreenSpace(m_ParentReference.vLocation + _BoatManager.ingameboatpositioncontroller.boat.GetBoatPositionWithOscillatorOffset());
            
                // Reset once it reach the other end
                if (_ScreenSpaceVector.X <= -m_ParentReference.DrawRect.Width * m_ParentReference.scale)
                {
                    // No return follows, so the bomb drop component is updated with the new setup
                    // on this same frame.
                    Initialize_FlyPast(_BoatManager);
                }

                if (m_BombDropBehaviorComponent != null)
                {
                    m_BombDropBehaviorComponent.UpdateBombDropBehavior(_DeltaTime);

                    // This stays true every frame after the drop finishes, but HandleAttacks at
                    // the end of this Update consumes it and sets m_HasDroppedRock, so each pass
                    // launches only one boulder.
                    if (m_BombDropBehaviorComponent.FinishedBehavior && !m_HasDroppedRock)
                    {
                        m_HasAttacked = true;
                    }
                }
            }
            else if (m_CurrentState == (int)GRIFFIN_STATE.DYING)
            {
                // Still updated while dying; SetDying has already told the component that the
                // parent is dead.
                if (m_BombDropBehaviorComponent != null)
                {
                    m_BombDropBehaviorComponent.UpdateBombDropBehavior(_DeltaTime);
                }

                if (m_DeathBehaviorComponent.FinishedBehavior)
                {
                }
                else
                {
                    m_DeathBehaviorComponent.UpdateDeathBehavior(_DeltaTime);
                }
            }
            else if (m_CurrentState == (int)GRIFFIN_STATE.DEAD)
            {
            }

            HandleAttacks();
        }

        private void HandleAttacks()
        {
            if (IsAttacking())
            {
                List<Vector2> _ListOfFireLocations = m_ParentReference.GetFireLocations();

                for (int i = 0; i < _ListOfFireLocations.Count; i++)
                {
                    // Passes m_TargetIndex, which was filled in by GetRandomOccupiedSeatLocation
                    // for this pass.
                    EnemyProjectileLauncher.LaunchEnemyProjectile(EnemyProjectileType.Griffin_Boulder, m_ParentReference.GetVehicleLocationWithOffset() + _ListOfFireLocations[i], true, m_TargetIndex);
                }
            }
        }

        /// <summary>
        /// Draws the bomb drop component in every state, dying included.
        /// </summary>
        public override void AfterBodyDraw(SpriteBatch _SpriteBatch, Vector2 _Offset, Vector2 _Scale, Vector2 _ParentPosition)
        {
            if (m_BombDropBehaviorComponent != null)
            {
                m_BombDropBehaviorComponent.DrawBombDropBehavior(_SpriteBatch, _Offset, _Scale);
            }
        }

        /// <summary>
        /// The carried rock is pre-drawn, before the body, only until this pass's boulder has been
        /// launched.
        /// </summary>
        public override void BeforeBodyDraw(SpriteBatch _SpriteBatch, Vector2 _Offset, Vector2 _Scale, Vector2 _ParentPosition)
        {
            if(m_HasDroppedRock == false && m_BombDropBehaviorComponent != null)
            {
                m_BombDropBehaviorComponent.PreDrawBombDropBehavior(_SpriteBatch, _Offset, _Scale);
            }
        }

        /// <summary>
        /// Read-and-clear that also marks the rock as dropped, which is why the rock stops being
        /// pre-drawn once a launch happens.
        /// </summary>
        public override bool IsAttacking()
        {
            if (m_HasAttacked == true)
            {
                m_HasAttacked = false;
                m_HasDroppedRock = true;

                return true;
            }

            return false;
        }

    }
}
