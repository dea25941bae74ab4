/*
 * Runs a griffin that drops ice rocks on the boat's rowers in repeated passes. After an entry
 * fly-by from the left it switches to FLY_PAST_DROP_BOMB. There, Initialize_FlyPast reloads the
 * flying body, resets the bomb-drop component, picks a random occupied seat as the target and
 * sends the griffin in from the right; each time it leaves the left edge, a new pass starts. When
 * the bomb component reaches its drop point, Update raises m_HasAttacked and HandleAttacks
 * launches one rock at the chosen seat. At zero health, SetDying fades the body in place and tells
 * the bomb component to let a carried bomb fall and fade.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Objects;
using FendeMex.Game.Camera;
using FendeMex.Game.GameBoat;
using FendeMex.TownMenu;
using FendeMex.Utility;

namespace FendeMex.Game.EnemyAttacks.EnemyVehicles
{
    internal class EV_IceGriffinBehavior : EnemyVehicleBehaviour
    {
        private const int m_CarpetBombTimes = 2;

        /// <summary>
        /// Bomb offset from the griffin in scaled units. It is used as-is for the fire displacement
        /// and multiplied by the screen ratio inside SetBombDisplacement for the drawn bomb.
        /// </summary>
        private Vector2 m_BombDropDisplacement;
        /// <summary>
        /// World position of the targeted seat; only its X is used, as the bomb's drop X.
        /// </summary>
        private Vector2 m_TargetRowerPosition;

        private EnemyVehicle m_ParentReference;
        private DualSinOscillator m_DualSinOscillator;
        private Death_BehaviorComponent m_DeathBehaviorComponent;
        private BombDrop_BehaviorComponent m_BombDropBehaviorComponent;
        private FlyBy_BehaviorComponent m_FlyByBehaviorComponent;

        private enum ICEGRIFFIN_STATE
        {
            IDLE = 0,
            FLY_BY = 1,
            FLY_PAST_DROP_BOMB = 2,
            DYING = 3,
            DEAD = 4
        }

        private int m_CurrentState = (int)ICEGRIFFIN_STATE.IDLE;

        /// <summary>
        /// Raised when the bomb component finishes and consumed by IsAttacking on the same frame.
        /// </summary>
        private bool m_HasAttacked = false;
        /// <summary>
        /// Set by IsAttacking once the rock launches and cleared at the start of each pass, so each
        /// pass fires at most one rock and stops drawing the carried bomb afterwards.
        /// </summary>
        private bool m_HasDroppedRock = false;

        /// <summary>
        /// Every component and the wobble oscillator are created once here. The oscillator's first
        /// two arguments are random, between 0.20 and 0.49.
        /// </summary>
        public EV_IceGriffinBehavior()
        {
            // Initialize the death behavior component
            m_DeathBehaviorComponent = new Death_BehaviorComponent();
            // Initialize the bomb drop behavior component
            m_BombDropBehaviorComponent = new BombDrop_BehaviorComponent();
            // Initialize the fly by component
            m_FlyByBehaviorComponent = new FlyBy_BehaviorComponent();
            // Noodle movex.
            m_DualSinOscillator = new DualSinOscillator((Game1.Rnd.Next(20, 50) * 0.01f), (Game1.Rnd.Next(20, 50) * 0.01f), SceneData.PixelScale * 3.0f, SceneData.PixelScale * 3.0f);

            m_ParentReference = null;
        }

        /// <summary>
        /// Runs once, when Update first sees health at or below zero.
        /// </summary>
        public void SetDying()
        {
            m_CurrentState = (int)ICEGRIFFIN_STATE.DYING;

            m_DeathBehaviorComponent.Initialize(m_ParentReference, 0.5f);

            ObjectData objectData = null;
            objectData = EnemyVehicleData_Getter.GetEnemyVehicleData(ENEMY_VEHICLE_BODY_TYPE.EV_ENEMY_VEHICLE_ICEGRIFFIN_DEATH);

            // Set bomb drop so it can play it's animation.
            m_BombDropBehaviorComponent.SetParentDead();

            if (objectData != null)
                m_ParentReference.LoadVehicle(objectData, true);

            // Unlike the dragon, the griffin neither moves nor falls while dying: velocity and
            // acceleration are zeroed, the tint is reset to white and the body fades from 1 to 0.
            m_ParentReference.SetAllColours(1.0f, 1.0f, 1.0f);
            m_ParentReference.m_IsFacingLeft = true;
            m_ParentReference.m_Velocity.X = 0;
            m_ParentReference.m_Velocity.Y = 0;
            m_ParentReference.m_Acceleration.X = 0;
            m_ParentReference.m_Acceleration.Y = 0;
            m_ParentReference.SetAlpha(true, 1.0f, 1.0f, 0.0f);
            m_ParentReference.m_Offset = Vector2.Zero;

            // Set up parent telling it not to interfere.
            m_ParentReference.AnimationFinished = false;
        }

        public override void InitializeBehavior(EnemyVehicle _Parent, ingame_BoatManager _BoatManager)
        {
            // Reset here; each pass then assigns a seat index through
            // GetRandomOccupiedSeatLocation.
            m_TargetIndex = -1;

            m_ParentReference = _Parent;

            m_HasAttacked = false;

            // Set the current state to - Fly by.
            ObjectData tempdata = EnemyVehicleData_Getter.GetEnemyVehicleData(ENEMY_VEHICLE_BODY_TYPE.EV_ENEMY_VEHICLE_ICEGRIFFIN_PRE_ATTACK);
            m_ParentReference.LoadVehicle(tempdata, false);
            m_CurrentState = (int)ICEGRIFFIN_STATE.FLY_BY;

            // Initialize the fly by.
            m_FlyByBehaviorComponent.Initialize(m_ParentReference);

            Vector2 vSpritePosition = RenderMath.TranslateScreenSpaceToWorldSpace(new Vector2(0, 0));
            // Uses the same left-side entry as the dragon: the parent's X plus the boat X ends one
            // scaled sprite width left of the screen. For example, edge 0, boat X 200 and width 80
            // at scale 2 give -360.
            vSpritePosition.X = vSpritePosition.X - (_BoatManager.ingameboatpositioncontroller.boat.GetBoatPositionWithOscillatorOffset().X + m_ParentReference.DrawRect.Width * m_ParentReference.scale);
            m_ParentReference.vLocation.X = vSpritePosition.X;
            m_ParentReference.vLocation.Y = -0.5f * Sengine.ReferenceScreenRes.Y;
            m_ParentReference.m_IsFacingLeft = false;
            m_ParentReference.m_Velocity.X = 500;

            // Every spawn starts at 10 health.
            m_ParentReference.m_Health = 10;
            m_ParentReference.SetHelth(ref m_ParentReference.m_Health);

            // Set bomb drop displacment, we also then can modify the actual bomb drop behavioir.
            m_BombDropDisplacement = new Vector2(-9, 21) * m_ParentReference.scale;
        }

        /// <summary>
        /// Called at the start of every pass, so the bomb component is re-initialized each time
        /// with the rock data, no firing data and a speed of -400.
        /// </summary>
        private void Initialize_GriffinAnimation()
        {
            // Currently in the pre-attack state, so reload the vehicle
            ObjectData tempdata = null;
            tempdata = EnemyVehicleData_Getter.GetEnemyVehicleData(ENEMY_VEHICLE_BODY_TYPE.EV_ENEMY_VEHICLE_ICEGRIFFIN_FLY);

            if (tempdata != null)
                m_ParentReference.LoadVehicle(tempdata, false);

            // Initialize the bombdrop component...
            m_BombDropBehaviorComponent.Initialize(m_ParentReference, EnemyVehicleData_Getter.GetEnemyVehicleData(ENEMY_VEHICLE_BODY_TYPE.EV_ENEMY_VEHICLE_ICEGRIFFIN_ROCK), null, -400f);
            m_BombDropBehaviorComponent.SetBombDisplacement(m_BombDropDisplacement);
        }

        /// <summary>
        /// Initialize_GriffinAnimation must run before Initialize_Bomb, because Initialize_Bomb
        /// relies on the parent, bomb data and speed that Initialize stores.
        /// </summary>
        private void Initialize_FlyPast(ingame_BoatManager _BoatManager)
        {
            Initialize_GriffinAnimation();

            // Initialize the bombdrop component...
            m_BombDropBehaviorComponent.Initialize_Bomb(_BoatManager.ingameboatpositioncontroller.boat.GetBoatPositionWithOscillatorOffset());
            
            // Clear Fire Displacement.
            m_ParentReference.ClearFireDisplacement();
            m_ParentReference.AddFireDisplacement(m_BombDropDisplacement);

            m_CurrentState = (int)ICEGRIFFIN_STATE.FLY_PAST_DROP_BOMB;

            // Picks a random occupied seat and writes its index into m_TargetIndex, which
            // HandleAttacks later passes to the projectile.
            m_TargetRowerPosition = _BoatManager.GetRandomOccupiedSeatLocation(ref m_TargetIndex);
            m_BombDropBehaviorComponent.m_BombDropLocationX = m_TargetRowerPosition.X;

            m_HasDroppedRock = false;
        }

        private void CheckTargettableByPlayer(Vector2 boatLocation)
        {
            m_ParentReference.FlipTargetable(UtilityFunction.CheckWorldSpacePositionWithinScreenSpace(m_ParentReference.vLocation + boatLocation));
        }

        public override void Update(float _DeltaTime, ingame_BoatManager _BoatManager, EnemyVehicle _ParentVehicle, RevisedCameraManager revisedcamera)
        {
            // When health first reaches zero, the griffin is made untargetable before SetDying,
            // and the wobble is skipped from then on.
            if ((m_ParentReference.m_Health <= 0) && (m_CurrentState != (int)ICEGRIFFIN_STATE.DEAD) && (m_CurrentState != (int)ICEGRIFFIN_STATE.DYING))
            {
                // Make sure no longer targettable.
                m_ParentReference.FlipTargetable(false);
                SetDying();
            }
            else if (m_CurrentState != (int)ICEGRIFFIN_STATE.DYING && m_CurrentState != (int)ICEGRIFFIN_STATE.DEAD)
            {
                // Update the Dual Sin Oscillator.
                m_DualSinOscillator.UpdateDualSinOscillator(_DeltaTime);

                // Set the enemy vehicle's position offset to that of the sin offset.
                m_ParentReference.m_Offset = m_DualSinOscillator.CurrentOffset;

                // Targetability is refreshed only after the entry fly-by, and no longer once
                // dying.
                if (m_CurrentState != (int)ICEGRIFFIN_STATE.FLY_BY)
                { // Entering of boat state
                    CheckTargettableByPlayer(_BoatManager.ingameboatpositioncontroller.boat.BoatPosition);
                }
            }

            if (m_CurrentState == (int)ICEGRIFFIN_STATE.IDLE)
            {
            }
            else if (m_CurrentState == (int)ICEGRIFFIN_STATE.FLY_BY)
            {
                if (m_FlyByBehaviorComponent.FinishedBehavior)
                {
                    Initialize_FlyPast(_BoatManager);
                }
                else
                {
                    // Update the fly by phase.
                    m_FlyByBehaviorComponent.UpdateFlyByBehavior(_DeltaTime);
                }
            }
            else if (m_CurrentState == (int)ICEGRIFFIN_STATE.FLY_PAST_DROP_BOMB)
            {
                // Start another fly past once it has left the screen.
                if (RenderMath.TranslateWorldSpaceToScreenSpace(m_ParentReference.vLocation + _BoatManager.ingameboatpositioncontroller.boat.GetBoatPositionWithOscillatorOffset()).X <= -1 * m_ParentReference.DrawRect.Width * m_ParentReference.scale)
                {
                    // Restarts once the griffin's screen X reaches minus one scaled sprite width,
                    // i.e. fully past the left edge, e.g. -150 for width 100 at scale 1.5. This
                    // runs before the bomb update, which then works on the new pass.
                    Initialize_FlyPast(_BoatManager);
                }

                if (m_BombDropBehaviorComponent != null)
                {
                    // Update the bomb drop behavior.
                    m_BombDropBehaviorComponent.UpdateBombDropBehavior(_DeltaTime);

                    // FinishedBehavior stays true until the next pass, so m_HasDroppedRock is what
                    // limits this to a single attack.
                    if (m_BombDropBehaviorComponent.FinishedBehavior == true && m_HasDroppedRock == false)
                    {
                        m_HasAttacked = true;
                    }
                }
            }
            else if (m_CurrentState == (int)ICEGRIFFIN_STATE.DYING)
            {
                // Continue bomb drop behavior.
                if (m_BombDropBehaviorComponent != null)
                {
                    // The bomb component keeps updating while dying so a bomb that was never
                    // dropped can fade and fall. No rock launches here, since m_HasAttacked is
                    // only raised in FLY_PAST_DROP_BOMB.
                    m_BombDropBehaviorComponent.UpdateBombDropBehavior(_DeltaTime);
                }

                // Once the death component finishes, nothing more runs and the state stays DYING.
                if (m_DeathBehaviorComponent.FinishedBehavior == true)
                {
                }
                else
                {
                    m_DeathBehaviorComponent.UpdateDeathBehavior(_DeltaTime);
                }
            }
            else if (m_CurrentState == (int)ICEGRIFFIN_STATE.DEAD)
            {
            }

            // Runs after the phase logic, so an attack raised this frame launches on the same
            // frame.
            HandleAttacks();
        }

        private void HandleAttacks()
        {
            if (IsAttacking()) {
                // Launches one ice rock per fire location at the seat index chosen for this pass.
                List<Vector2> FireLocations = m_ParentReference.GetFireLocations();

                for (int i = 0; i < FireLocations.Count; i++)
                    EnemyProjectileLauncher.LaunchEnemyProjectile(EnemyProjectileType.EV_Griffin_IceRock, 
                                    m_ParentReference.GetVehicleLocationWithOffset() + FireLocations[i], true, m_TargetIndex);
            }
        }

        public override void AfterBodyDraw(SpriteBatch _SpriteBatch, Vector2 _Offset, Vector2 _Scale, Vector2 _ParentPosition)
        {
            // Draw the bomb
            if (m_BombDropBehaviorComponent != null)
            {
                m_BombDropBehaviorComponent.DrawBombDropBehavior(_SpriteBatch, _Offset, _Scale);
                return;
            }
        }

        public override void BeforeBodyDraw(SpriteBatch _SpriteBatch, Vector2 _Offset, Vector2 _Scale, Vector2 _ParentPosition) {
            // Draw the bomb appearing under the griffin.
            if (m_HasDroppedRock == false && m_BombDropBehaviorComponent != null) {
                // The carried bomb is drawn before the body until the rock launches, and is not
                // drawn after that.
                m_BombDropBehaviorComponent.PreDrawBombDropBehavior(_SpriteBatch, _Offset, _Scale);
                return;
            }
        }

        public override bool IsAttacking()
        {
            // Reading this clears the flag and marks the rock as dropped, so each pass returns
            // true at most once.
            if (m_HasAttacked == true)
            {
                m_HasAttacked = false;
                m_HasDroppedRock = true;

                return true;
            }
            else
                return false;
        }
    }
}
