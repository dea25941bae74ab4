using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Objects;
using System.Collections.Generic;
using FendeMex.Game.Camera;
using FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleData;
using FendeMex.Game.GameBoat;
using FendeMex.Game.GameBoat.BoatArmy.Behavior;
using FendeMex.Utility;

namespace FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior
{
    /// <summary>
    /// Shared base for enemy behaviors. It handles one-shot attack gating, projectile launching,
    /// whether the player can target the vehicle, and the death setup.
    /// </summary>
    class EnemyVehicleBehaviorBase : EnemyVehicleBehaviour
    {
        //====================================================-
        //BEHAVIOR COMPONENTS
        public Death_BehaviorComponent m_DeathBehaviorComponent;

        //SINGLE STATE MACHINE
        //Uses the state machine for different behaviors required by the enemy.
        public List<EnemyVehicleState> m_vehicleBehaviors;
        /// <summary>
        /// Riders attached to this vehicle. The list starts empty and is filled elsewhere.
        /// </summary>
        public List<EnemyVehicle> m_vehicleRiders;
        public DualSinOscillator m_DualSinOscillator;
        public EnemyVehicleStateMachine m_StateMachine;

        //====================================================-
        //REFERENCES
        public ingame_BoatManager m_BoatManager;
        public EnemyVehicleBehaviorBase m_Base;
        public bool CameraIsOut; //Camera status for the vehicle.

        //====================================================-
        //BEHAVIOR SETTERS/GETTERS
        //====================================================-
        bool m_HasAttacked = true;
        bool m_IsDying = false;
        FallFromBoatController m_FallFromBoatController = null;
        EnemyVehicle Parent = null;

        /// <summary>
        /// This Behavior is the main key behavior that is inherited by all enemyvehicles in the game.
        /// The behaviors like attack from boat dir, boat riders following them and range based attacks
        /// should be defined inside this. This function should not be extended and thus its important to
        /// know what you should do before extending this to add extra behaviors.
        /// </summary>
        public EnemyVehicleBehaviorBase()
        {
            //Setting up death component.
            m_DeathBehaviorComponent = new Death_BehaviorComponent();

            //Create the list of states.
            m_vehicleBehaviors = new List<EnemyVehicleState>();
            m_vehicleRiders = new List<EnemyVehicle>();
            // The parent reference starts out null. The attack, targeting and death helpers below
            // all dereference it, so it must be assigned before any of them run.
            m_ParentReference = null;
        }

        //Initializes the behavior script
        public override void InitializeBehavior(EnemyVehicle parent, ingame_BoatManager _BoatManager)
        {
        }

        //Update call for the beahvior.
        public override void Update(float deltaTime, ingame_BoatManager _BoatManager, EnemyVehicle _ParentVehicle, RevisedCameraManager revisedcamera)
        {
        }

        public override void BeforeBodyDraw(SpriteBatch _SpriteBatch, Vector2 _Offset, Vector2 _Scale, Vector2 _ParentPosition)
        {
        }

        public override void AfterBodyDraw(SpriteBatch _SpriteBatch, Vector2 _Offset, Vector2 _Scale, Vector2 _ParentPosition)
        {
        }

        /// <summary>
        /// This reads and clears the flag in one call. It returns true at most once per
        /// SetHasAttacked(true), and the flag starts out true, so the first call after construction
        /// always fires.
        /// </summary>
        public override bool IsAttacking()
        {
            if (m_HasAttacked)
            {
                m_HasAttacked = false;
                return true;
            }

            return false;
        }

        public void SetHasAttacked(bool _HasAttacked)
        {
            m_HasAttacked = _HasAttacked;
        }

        public bool GetHasAttacked()
        {
            return m_HasAttacked;
        }

        /// <summary>
        /// Handle attacks for the boat!
        /// </summary>
        public void HandleAttacks(EnemyProjectileType enemyProjectile)
        {
            // Because IsAttacking clears the flag, each armed attack fires only one volley. One
            // projectile is launched per fire location, so an empty list launches nothing.
            if (IsAttacking())
            {
                List<Vector2> fireLocation = m_ParentReference.GetFireLocations();
                for (int i = 0; i < fireLocation.Count; i++)
                {
                    // Each fire location is an offset added to the vehicle's offset position, so
                    // fire points move with the vehicle.
                    EnemyProjectileLauncher.LaunchEnemyProjectile(enemyProjectile, m_ParentReference.GetVehicleLocationWithOffset() + fireLocation[i], true, m_TargetIndex);
                }
            }
        }

        //Check for the conditions whether vehicle can be targeted by the player or not.
        public void CheckTargettableByPlayer(Vector2 boatLocation)
        {
            // The vehicle's location is relative to the boat, so the boat location is added to get
            // a world position before the on-screen check.
            m_ParentReference.FlipTargetable(UtilityFunction.CheckWorldSpacePositionWithinScreenSpace(m_ParentReference.vLocation + boatLocation));
        }

        //set death - modified for asset update.
        public void SetDying(ENEMY_VEHICLE_BODY_TYPE enemyDeathAnimation, float FadeOutTime, bool useLauncher)
        {
            // The vehicle is made untargetable straight away so the player cannot hit it again
            // while it dies.
            m_IsDying = true;
            m_ParentReference.FlipTargetable(false);
            m_DeathBehaviorComponent.Initialize(m_ParentReference, FadeOutTime);
            ObjectData dat = null;
            // Passing NONE keeps the current animation, because dat stays null and LoadVehicle is
            // skipped.
            if (enemyDeathAnimation != ENEMY_VEHICLE_BODY_TYPE.NONE)
                dat = EnemyVehicleData_Getter.GetEnemyVehicleData(enemyDeathAnimation);

            if (dat != null)
            {
                m_ParentReference.LoadVehicle(dat, true);
            }

            // Launcher deaths drop the body: sideways motion stops, it starts falling at 100, and
            // gravity-like acceleration of 1200 pulls it down while alpha is changed between 0.6
            // and 1.0.
            if (useLauncher)
            {
                m_ParentReference.m_IsFacingLeft = true;
                m_ParentReference.m_Velocity.X = 0;
                m_ParentReference.m_Velocity.Y = 100;

                m_ParentReference.m_Acceleration.X = 0;
                m_ParentReference.m_Acceleration.Y = 1200;

                m_ParentReference.SetAlpha(true, 0.6f, 1.0f, 0);
                m_ParentReference.m_Offset = Vector2.Zero;
            }
            // This is reset after loading the death animation, so a finished flag left over from
            // the previous animation does not end the death early.
            m_ParentReference.AnimationFinished = false;
        }
    }
}
