/*
 * Runs a fire-breathing flying enemy through a fixed sequence of phases. It enters from the left
 * in a fly-by, switches to carpet bombing when the fly-by component reports completion, then to a
 * hover attack when the carpet bomb finishes. Each phase loads a different body from
 * EnemyVehicleData_Getter and resets the parent's fire displacements to match. Update checks
 * health first, then applies a dual-sine wobble to the parent's offset, advances the active
 * component, and launches fireballs once a component signals an attack. At zero health, SetDying
 * halts the hover attack and lets the body fall and fade.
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
    internal class EV_FireBoneDragonBehaviour : EnemyVehicleBehaviour
    {
        private const int m_CarpetBombTimes = 2;

        private EnemyVehicle m_ParentReference;
        private DualSinOscillator m_DualSinOscillator;
        private FlyBy_BehaviorComponent m_FlyByBehaviorComponent;
        private Death_BehaviorComponent m_DeathBehaviorComponent;
        private HoverAttack_BehaviorComponent m_HoverAttackComponent;
        private CarpetBomb_BehaviorComponent m_CarpetBombComponent;

        private enum FIREBONEDRAGON_STATE
        {
            IDLE = 0,
            FLY_BY = 1,
            CARPET_BOMBING = 2,
            HOVER_ATTACK = 3,
            DYING = 4,
            DEAD = 5
        }

        private int m_CurrentState = (int)FIREBONEDRAGON_STATE.IDLE;

        /// <summary>
        /// Copied from the active component each frame and consumed by IsAttacking, which resets it
        /// on read.
        /// </summary>
        private bool m_HasFired_FireBall = false;

        /// <summary>
        /// Every component is created once here and reused across spawns. The oscillator's first
        /// two arguments are random for each instance, from 0.20 to 0.49, since Random.Next
        /// excludes its upper bound.
        /// </summary>
        public EV_FireBoneDragonBehaviour()
        {
            // Initialize the hover attack components
            m_HoverAttackComponent = new HoverAttack_BehaviorComponent();
            // Initialize the carpet bombing components
            m_CarpetBombComponent = new CarpetBomb_BehaviorComponent();
            // Initialize the fly by component
            m_FlyByBehaviorComponent = new FlyBy_BehaviorComponent();
            // Initialize the death behavior component
            m_DeathBehaviorComponent = new Death_BehaviorComponent();
            // Noodle movex.
            m_DualSinOscillator = new DualSinOscillator((Game1.Rnd.Next(20, 50) * 0.01f), (Game1.Rnd.Next(20, 50) * 0.01f), SceneData.PixelScale * 3.0f, SceneData.PixelScale * 3.0f);

            m_ParentReference = null;
        }

        /// <summary>
        /// Called when Update first sees health at or below zero. Update's checks on DYING and DEAD
        /// keep it from running again.
        /// </summary>
        public void SetDying()
        {
            m_CurrentState = (int)FIREBONEDRAGON_STATE.DYING;

            m_HoverAttackComponent.HaltBehaviorCompletely();

            m_DeathBehaviorComponent.Initialize(m_ParentReference, 0.6f);

            ObjectData objectData = null;
            // If no death data is found, the current body stays loaded, but the fall and fade
            // below still apply.
            objectData = EnemyVehicleData_Getter.GetEnemyVehicleData(ENEMY_VEHICLE_BODY_TYPE.EV_ENEMY_VEHICLE_FIREBONEDRAGON_DEATH);

            if (objectData != null)
                m_ParentReference.LoadVehicle(objectData, true);

            m_ParentReference.m_IsFacingLeft = true;
            m_ParentReference.m_Velocity.X = 0;
            // The body starts falling at 100 and gains 900 per second, e.g. 550 after 0.5 s, while
            // SetAlpha fades it from 1 to 0.
            m_ParentReference.m_Velocity.Y = 100;
            m_ParentReference.m_Acceleration.X = 0;
            m_ParentReference.m_Acceleration.Y = 900;
            m_ParentReference.SetAlpha(true, 0.8f, 1.0f, 0.0f);
            m_ParentReference.m_Offset = Vector2.Zero;

            // Set up parent telling it not to interfere.
            m_ParentReference.AnimationFinished = false;
        }


        public override void InitializeBehavior(EnemyVehicle parent, ingame_BoatManager _BoatManager)
        {
            // Reset on every start; this behavior never assigns a seat target, and its fireballs
            // are launched with -1.
            m_TargetIndex = -1;

            m_ParentReference = parent;
            m_HasFired_FireBall = false;
            // Every spawn starts at 5 health, which Update compares against zero each frame.
            parent.m_Health = 5;

            parent.SetHelth(ref parent.m_Health);

            // Set the current state to - Fly by.
            ObjectData tempdata = EnemyVehicleData_Getter.GetEnemyVehicleData(ENEMY_VEHICLE_BODY_TYPE.EV_ENEMY_VEHICLE_FIREBONEDRAGON_FLYBY);
            m_ParentReference.LoadVehicle(tempdata, false);
            m_CurrentState = (int)FIREBONEDRAGON_STATE.FLY_BY;

            // Initialize the fly by.
            m_FlyByBehaviorComponent.Initialize(m_ParentReference);

            Vector2 vSpritePosition = RenderMath.TranslateScreenSpaceToWorldSpace(new Vector2(0, 0));
            // From the top-left screen corner in world space, subtracts the boat X and one scaled
            // sprite width, so the parent's X plus the boat X sits one sprite width left of the
            // screen. For example, edge 0, boat X 200 and width 100 at scale 2 give 0 - (200 +
            // 200) = -400.
            vSpritePosition.X = vSpritePosition.X - (_BoatManager.ingameboatpositioncontroller.boat.GetBoatPositionWithOscillatorOffset().X + m_ParentReference.DrawRect.Width * m_ParentReference.scale);
            m_ParentReference.vLocation.X = vSpritePosition.X;
            // Y is half the reference height upward, e.g. -360 for 720, and the X velocity of 500
            // carries the parent right into view.
            m_ParentReference.vLocation.Y = -0.5f * Sengine.ReferenceScreenRes.Y;
            m_ParentReference.m_IsFacingLeft = false;
            m_ParentReference.m_Velocity.X = 500;
        }

        private void CheckTargettableByPlayer(Vector2 boatLocation)
        {
            // Targetable only while the parent's location plus the boat position lies inside the
            // screen; this is re-evaluated on every call.
            m_ParentReference.FlipTargetable(UtilityFunction.CheckWorldSpacePositionWithinScreenSpace(m_ParentReference.vLocation + boatLocation));
        }

        public override void Update(float deltaTime, ingame_BoatManager _BoatManager, EnemyVehicle _ParentVehicle, RevisedCameraManager revisedcamera)
        {
            // On the frame health first reaches zero, only SetDying runs and the wobble update is
            // skipped.
            if ((m_ParentReference.m_Health <= 0) && (m_CurrentState != (int)FIREBONEDRAGON_STATE.DEAD) && (m_CurrentState != (int)FIREBONEDRAGON_STATE.DYING))
            {
                SetDying();
            }
            else
            {
                // Targetability is not refreshed during the fly-by, but it is refreshed in every
                // later state, DYING included.
                if (m_CurrentState != (int)FIREBONEDRAGON_STATE.FLY_BY)
                { // Entering of boat state
                    CheckTargettableByPlayer(_BoatManager.ingameboatpositioncontroller.boat.BoatPosition);
                }

                // Update the Dual Sin Oscillator.
                m_DualSinOscillator.UpdateDualSinOscillator(deltaTime);

                // Set the enemy vehicle's position offset to that of the sin offset.
                m_ParentReference.m_Offset = m_DualSinOscillator.CurrentOffset;
            }

            // Phases only move forward, from FLY_BY to CARPET_BOMBING to HOVER_ATTACK. On a
            // transition frame only the set-up runs, and the new component first updates on the
            // next frame.
            if (m_CurrentState == (int)FIREBONEDRAGON_STATE.HOVER_ATTACK)
            {
                // Update the hover attack component.
                m_HoverAttackComponent.UpdateHoverAttack(deltaTime);

                // Check if it is currently attacking
                m_HasFired_FireBall = m_HoverAttackComponent.IsAttacking();
            }
            else if (m_CurrentState == (int)FIREBONEDRAGON_STATE.CARPET_BOMBING)
            {
                // Update the carpet bomb component.
                if (m_CarpetBombComponent.FinishedBehavior == true)
                {
                    m_CurrentState = (int)FIREBONEDRAGON_STATE.HOVER_ATTACK;

                    // Reload the enemy vehicle object data, this time as hovering.
                    ObjectData tempdata = EnemyVehicleData_Getter.GetEnemyVehicleData(ENEMY_VEHICLE_BODY_TYPE.EV_ENEMY_VEHICLE_FIREBONEDRAGON_HOVER);
                    m_ParentReference.LoadVehicle(tempdata, false);

                    // Clear Fire Displacement.
                    m_ParentReference.ClearFireDisplacement();
                    // Fire offset for the hover pose in scaled units, with Y also multiplied by
                    // the screen ratio, e.g. scale 2 and ratio 1 give (-60, 40).
                    m_ParentReference.AddFireDisplacement(new Vector2(-30 * m_ParentReference.scale, 20 * m_ParentReference.scale * Sengine.ScreenRatioUpwardsMultiplier.Y));

                    m_HoverAttackComponent.Initialize(m_ParentReference, 0.75f, 2.0f);

                    // Initialize at this component because it will be transitioning into hover attack if yes.
                    m_HoverAttackComponent.SetDisplacement(new Vector2(-17.5f, 6 * Sengine.ScreenRatioUpwardsMultiplier.Y) * m_ParentReference.scale);
                }
                else
                {
                    m_CarpetBombComponent.UpdateCarpetBomb(deltaTime, _BoatManager);

                    // Check if it is currently attacking
                    m_HasFired_FireBall = m_CarpetBombComponent.IsAttacking();
                }
            }
            else if (m_CurrentState == (int)FIREBONEDRAGON_STATE.FLY_BY)
            {
                if (m_FlyByBehaviorComponent.FinishedBehavior)
                {
                    // Move on to carpet bombing.
                    m_CurrentState = (int)FIREBONEDRAGON_STATE.CARPET_BOMBING;

                    // Initialize at this component because it will be transitioning into CARPET BOMB if yes.
                    m_CarpetBombComponent.Initialize(m_ParentReference, 2, m_ParentReference.m_EnemyVehicleType, _BoatManager.ingameboatpositioncontroller.boat.GetBoatPositionWithOscillatorOffset());
                    m_CarpetBombComponent.SetDisplacement(new Vector2(-29, 13.5f * Sengine.ScreenRatioUpwardsMultiplier.Y) * m_ParentReference.scale);

                    ObjectData tempdata = EnemyVehicleData_Getter.GetEnemyVehicleData(ENEMY_VEHICLE_BODY_TYPE.EV_ENEMY_VEHICLE_FIREBONEDRAGON_GLIDING);
                    m_ParentReference.LoadVehicle(tempdata, false);

                    // Clear Fire Displacement.
                    m_ParentReference.ClearFireDisplacement();
                    // The gliding fire offset sits further back than the hover one: -50 against
                    // -30 scaled units.
                    m_ParentReference.AddFireDisplacement(new Vector2(-50 * m_ParentReference.scale, 20 * m_ParentReference.scale * Sengine.ScreenRatioUpwardsMultiplier.Y));
                }
                else
                {
                    m_FlyByBehaviorComponent.UpdateFlyByBehavior(deltaTime);
                }
            }
            else if (m_CurrentState == (int)FIREBONEDRAGON_STATE.DYING)
            {
                // Once the death component finishes, nothing more is updated here and the state
                // stays DYING.
                if (m_DeathBehaviorComponent.FinishedBehavior == true)
                {
                }
                else
                {
                    m_DeathBehaviorComponent.UpdateDeathBehavior(deltaTime);
                }

            }
            else if (m_CurrentState == (int)FIREBONEDRAGON_STATE.DEAD)
            {
            }

            // Runs in every state after the phase update, so a flag raised this frame launches
            // immediately.
            HandleAttacks();
        }

        private void HandleAttacks()
        {
            if (IsAttacking())
            {
                // Launches one fireball per fire location, each placed relative to the parent's
                // offset location, with target index -1.
                List<Vector2> FireLocations = m_ParentReference.GetFireLocations();

                for (int i = 0; i < FireLocations.Count; i++)
                    EnemyProjectileLauncher.LaunchEnemyProjectile(EnemyProjectileType.EV_FireBoneDragon_Fireball,
                                                            m_ParentReference.GetVehicleLocationWithOffset() + FireLocations[i], true, -1);
            }
        }

        public override void AfterBodyDraw(SpriteBatch _SpriteBatch, Vector2 _Offset, Vector2 _Scale, Vector2 _ParentPosition)
        {
            // Only the active attack phase's component is drawn; the fly-by and dying states draw
            // nothing extra.
            if (m_CurrentState == (int)FIREBONEDRAGON_STATE.HOVER_ATTACK) {
                m_HoverAttackComponent.DrawHoverAttack(_SpriteBatch, _Offset, _Scale);
            }
            else if (m_CurrentState == (int)FIREBONEDRAGON_STATE.CARPET_BOMBING) {
                m_CarpetBombComponent.DrawCarpetBomb(_SpriteBatch, _Offset, _Scale);
            }
        }

        public override void BeforeBodyDraw(SpriteBatch _SpriteBatch, Vector2 _Offset, Vector2 _Scale, Vector2 _ParentPosition)
        {

        }

        public override bool IsAttacking()
        {
            // Reading this clears the flag, so a second call in the same frame returns false.
            // HandleAttacks relies on making one read per frame.
            if (m_HasFired_FireBall == true)
            {
                m_HasFired_FireBall = false;

                return true;
            }
            else
                return false;
        }
    }
}
