/*
 * Drives a rider character that sits on another enemy vehicle, throws axes at random intervals and
 * falls off when its health runs out. InitializeBehavior must run first, since Update, SetDying
 * and both draw hooks use the rider character and m_ParentReference it sets. Each Update makes the
 * rider follow the vehicle it rides and counts down the attack timer. When the timer expires it
 * raises a one-shot flag that HandleAttacks consumes through IsAttacking. At zero health SetDying
 * starts a fall and DetachFromParent moves the rider into world space, after which it no longer
 * follows the vehicle.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelCharacter;
using SEngine;
using SEngine.Objects;
using System.Collections.Generic;
using FendeMex.Game.Camera;
using FendeMex.Game.GameBoat;
using FendeMex.Game.ParticleSystems;
using FendeMex.Utility;

namespace FendeMex.Game.EnemyAttacks.EnemyVehicles
{
    class RiderBehaviour : EnemyVehicleBehaviour
    {
        /// <summary>
        /// InitializeBehavior moves from PRE_ATTACK to IDLE and SetDying moves to DYING; Update
        /// treats DYING and DEAD alike as out of action.
        /// </summary>
        private enum RIDER_STATE
        {
            PRE_ATTACK,
            IDLE,
            WALK,
            FIRE,
            DYING,
            DEAD
        }

        private int m_CurrentState = (int)RIDER_STATE.PRE_ATTACK;
        private PixelCharacter.Character m_RiderCharacter;
        /// <summary>
        /// The vehicle object this behaviour controls, which is separate from the _ParentVehicle
        /// that Update receives as the vehicle being ridden.
        /// </summary>
        private EnemyVehicle m_ParentReference = null;
        /// <summary>
        /// One-shot flag: set when the timer expires and cleared by the first IsAttacking call that
        /// reads it.
        /// </summary>
        private bool m_HasThrownWeapon = false;
        /// <summary>
        /// Once true, Update stops copying the ridden vehicle's location and velocity into the
        /// offsets, and the draw hooks pass Vector2.Zero instead of the parent position.
        /// </summary>
        private bool m_DetachFromParentVehicle = false;
        /// <summary>
        /// Seconds left before the next throw, redrawn from the range given by the two fields
        /// below.
        /// </summary>
        private float m_RandomAttackTimer;
        /// <summary>
        /// Picks which of the two draw hooks renders the rider; the other hook draws nothing.
        /// </summary>
        private bool m_DrawBeforeBody = true;
        private Game.GameBoat.BoatArmy.Behavior.FallFromBoatController m_FallFromBoatController = null;
        private float m_MinAttackTime = 0.5f;
        private float m_MaxAttackTime = 5f;

        public RiderBehaviour() : base()
        {
            m_ParentReference = null;
        }

        /// <summary>
        /// Needs InitializeBehavior to have run. It sets a downward start speed of 100 and a
        /// gravity of 1200, zeroes m_Offset, and starts the fall controller, then detaches so the
        /// fall continues from the rider's world position.
        /// </summary>
        public void SetDying(ingame_BoatManager _BoatManager, EnemyVehicle _ParentVehicle)
        {
            m_CurrentState = (int)RIDER_STATE.DYING;
            m_ParentReference.m_Velocity.X = 0f;
            m_ParentReference.m_Velocity.Y = 100f;
            m_ParentReference.m_Acceleration.X = 0f;
            m_ParentReference.m_Acceleration.Y = 1200f;
            m_ParentReference.m_Offset = Vector2.Zero;
            m_ParentReference.AnimationFinished = false;

            m_FallFromBoatController = new GameBoat.BoatArmy.Behavior.FallFromBoatController(m_RiderCharacter, 50f);
            m_FallFromBoatController.FallOffBoat();

            m_RiderCharacter.SetAlpha(false, 0f, 1f, 0f);
            DetachFromParent(_BoatManager, _ParentVehicle);
        }

        private void DetachFromParent(ingame_BoatManager _BoatManager, EnemyVehicle _ParentVehicle)
        {
            // Turns the vehicle-relative location into a world location by adding the boat
            // position with its oscillator offset and the ridden vehicle's offset location. For
            // example, local (0,0) with boat (400,300) and vehicle (20,-10) gives (420,290).
            m_ParentReference.vLocation += _BoatManager.ingameboatpositioncontroller.boat.GetBoatPositionWithOscillatorOffset() + _ParentVehicle.GetVehicleLocationWithOffset();
            m_RiderCharacter.vLocation = m_ParentReference.vLocation;
            m_DetachFromParentVehicle = true;
            // These offsets are zeroed because the new location already contains them; if they
            // stayed, the rider would be displaced by them twice.
            m_ParentReference.m_VelocityOffset = Vector2.Zero;
            m_ParentReference.m_TargetAtOffset = Vector2.Zero;
        }

        /// <summary>
        /// Loads a NONE body, so only the rider character is shown, and gives it 3 health. It
        /// places the rider at (0,0) relative to the vehicle it rides and sets up one fire point
        /// with no displacement.
        /// </summary>
        public override void InitializeBehavior(EnemyVehicle parent, ingame_BoatManager _BoatManager)
        {
            m_ParentReference = parent;

            parent.m_Health = 3f;
            parent.SetHelth(ref parent.m_Health);
            ObjectData objectDataToUse = null;


            objectDataToUse = Game.EnemyAttacks.EnemyVehicles.EnemyVehicleData_Getter.GetEnemyVehicleData(ENEMY_VEHICLE_BODY_TYPE.NONE);

            m_ParentReference.LoadVehicle(objectDataToUse, false);

            m_CurrentState = (int)RIDER_STATE.IDLE;

            m_RiderCharacter = FendeMex.VikingCharacters.GetViking.GetRandomViking(1.5f, true);

            m_ParentReference.vLocation.X = 0f;
            m_ParentReference.vLocation.Y = 0f;

            m_ParentReference.m_IsFacingLeft = false;
            m_ParentReference.m_Velocity = Vector2.Zero;

            m_DetachFromParentVehicle = false;

            m_ParentReference.FlipTargetable(false);

            m_ParentReference.ClearFireDisplacement();

            // A single zero displacement means each attack throws one axe, from the rider's own
            // location.
            m_ParentReference.AddFireDisplacement(Vector2.Zero);

            m_RandomAttackTimer = UtilityFunction.GetRandomFloatRange(m_MinAttackTime, m_MaxAttackTime);
        }

        private void CheckTargettableByPlayer(Vector2 _Offset)
        {
            // Marks the rider targetable only while its location plus the given offset lies within
            // the screen.
            m_ParentReference.FlipTargetable(UtilityFunction.CheckWorldSpacePositionWithinScreenSpace(m_ParentReference.vLocation + _Offset));
        }

        /// <summary>
        /// Runs every frame. Animation, colour and fall updates come first; the death check is
        /// next, and attacks only happen while the ridden vehicle can be targeted and the rider is
        /// not dying or dead.
        /// </summary>
        public override void Update(float deltaTime, ingame_BoatManager _BoatManager, EnemyVehicle _ParentVehicle, RevisedCameraManager revisedcamera)
        {
            HandleFlashRed();

            m_RiderCharacter.UpdateAnimation(deltaTime);
            m_RiderCharacter.UpdateColours(deltaTime);

            if (m_FallFromBoatController != null)
            {
                // When the fall has finished, the vehicle's alpha and target alpha are both set to
                // 0.
                if (m_FallFromBoatController.Finished)
                {
                    m_ParentReference.fAlpha = m_ParentReference.fTargetAlpha = 0f;
                }

                m_FallFromBoatController.UpdateFallFromBoatController(deltaTime);
            }

            if (!m_DetachFromParentVehicle)
            {
                m_ParentReference.m_TargetAtOffset = _ParentVehicle.GetVehicleLocationWithOffset();
                m_ParentReference.m_VelocityOffset = _ParentVehicle.m_Velocity;
            }

            if (m_ParentReference.m_Health <= 0f && m_CurrentState != (int)RIDER_STATE.DEAD && m_CurrentState != (int)RIDER_STATE.DYING)
            {
                SetDying(_BoatManager, _ParentVehicle);
            }
            else
            {
                // The rider can be targeted only while the vehicle it rides can be targeted and
                // the rider is alive.
                m_ParentReference.FlipTargetable(_ParentVehicle.m_CanBeTargeted && m_CurrentState != (int)RIDER_STATE.DEAD && m_CurrentState != (int)RIDER_STATE.DYING);

                m_ParentReference.m_PreDraw = _ParentVehicle.m_PreDraw;
            }

            if (_ParentVehicle.m_CanBeTargeted && m_CurrentState != (int)RIDER_STATE.DEAD && m_CurrentState != (int)RIDER_STATE.DYING)
            {
                if (m_RiderCharacter.scale != FendeMex.TownMenu.SceneData.PixelScale)
                {
                    m_RiderCharacter.scale = FendeMex.TownMenu.SceneData.PixelScale;
                }

                // Example: a timer of 0.02 with deltaTime 0.0167 drops to 0.0033, and on the next
                // frame it drops to about -0.013. Only on the frame after that does the check see
                // a value at or below 0, set the throw flag and draw a new 0.5–5 s timer.
                if (m_RandomAttackTimer <= 0)
                {
                    m_HasThrownWeapon = true;
                    m_RandomAttackTimer = UtilityFunction.GetRandomFloatRange(m_MinAttackTime, m_MaxAttackTime);
                }
                else
                {
                    m_RandomAttackTimer -= deltaTime;
                }

                HandleAttacks(_ParentVehicle);
            }
        }

        private void HandleFlashRed()
        {
            // Only a tint with both green and blue at zero triggers this; SetColours is then
            // called with 0.1 and every channel argument at 1.
            if (m_RiderCharacter.fGreen == 0f && m_RiderCharacter.fBlue == 0f)
            {
                m_RiderCharacter.SetColours(true, 0.1f, 1f, 1f, 1f, 1f, 1f, 1f);
            }
        }

        private void HandleAttacks(EnemyVehicle _ParentVehicle)
        {
            if (IsAttacking())
            {
                List<Vector2> FireLocations = m_ParentReference.GetFireLocations();

                for (int i = 0; i < FireLocations.Count; i++)
                {
                    // The spawn point adds the rider's offset location, the fire displacement and
                    // the ridden vehicle's location; target index -1 is passed.
                    EnemyProjectileLauncher.LaunchEnemyProjectile(EnemyProjectileType.Enemy_BlackAxe, m_ParentReference.GetVehicleLocationWithOffset() + FireLocations[i] + _ParentVehicle.GetVehicleLocationWithOffset(), true, -1);
                }
            }
        }

        public override void AfterBodyDraw(SpriteBatch _SpriteBatch, Vector2 _Offset, Vector2 _Scale, Vector2 _ParentPosition)
        {
            if (!m_DrawBeforeBody)
            {
                Vector2 DrawLocation = Vector2.Zero;

                // While attached, the rider is drawn at the parent position plus the offset.
                if (!m_DetachFromParentVehicle)
                {
                    DrawLocation = _ParentPosition + _Offset;
                }

                m_RiderCharacter.DrawCharacter(_SpriteBatch, AssetContainer.SpriteSheet2, DrawLocation, true, true, true, false);

                if (m_FallFromBoatController != null)
                {
                    m_FallFromBoatController.DrawTrailAndCharacter(_SpriteBatch, AssetContainer.SpriteSheet2);
                }
            }
        }

        public override void BeforeBodyDraw(SpriteBatch _SpriteBatch, Vector2 _Offset, Vector2 _Scale, Vector2 _ParentPosition)
        {
            if (m_DrawBeforeBody)
            {
                Vector2 DrawLocation = Vector2.Zero;

                if (!m_DetachFromParentVehicle)
                {
                    DrawLocation = _ParentPosition + _Offset;
                }

                m_RiderCharacter.DrawCharacter(_SpriteBatch, AssetContainer.SpriteSheet2, DrawLocation, true, true, true, false);

                if (m_FallFromBoatController != null)
                {
                    m_FallFromBoatController.DrawTrailAndCharacter(_SpriteBatch, AssetContainer.SpriteSheet2);
                }
            }
        }

        public override bool IsAttacking()
        {
            // Returns true at most once per throw, because reading the flag clears it.
            if (m_HasThrownWeapon)
            {
                m_HasThrownWeapon = false;
                return true;
            }
            else
                return false;
        }
    }
}
