/*
 * Raises an enemy vehicle at a fixed starting position with its rise animation, holds it on a
 * chosen frame and fires a set number of serpent shots. StateOnStart loads the body data and
 * resets the counters. StateOnUpdate pauses on the frame given to PauseOnFrame, waits the initial
 * delay, then fires through the base behavior at half-second spacing. When the shots run out the
 * animation resumes, and the state finishes once the animation reports it is done.
 */
using Microsoft.Xna.Framework;
using SEngine;

namespace FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.VehicleStates.ActionList
{
    class ShootFromDistance : EnemyVehicleState
    {
        FendeMex.Game.GameBoat.ingame_BoatManager m_BoatManager;
        EnemyVehicle m_ParentReference;
        EnemyVehicleBehaviorBase m_BaseVehicle;
        ENEMY_VEHICLE_BODY_TYPE m_BodyType;
        /// <summary>
        /// Optional custom rise frames; when this is null, LoadVehicle is called without frames and
        /// uses the body's own animation.
        /// </summary>
        Rectangle[] m_RiseAnimation = null;
        int ShotCount = 0;
        int ShotsToFire = 0;
        int FrameToPauseOn = 0;
        bool IsFinishedRising;
        bool CanFire = false;
        bool CanPauseAnimation;
        float DelayTimer;
        float m_DelayBeforeShooting;
        float m_DelaySave;
        Vector2 m_FiringOffset;
        Vector2 _StartingPos;
        public ShootFromDistance(FendeMex.Game.GameBoat.ingame_BoatManager _BoatManager, ENEMY_VEHICLE_BODY_TYPE _BodyType, EnemyVehicleBehaviorBase _BaseVehicle, int _ShotCount, float DelayBeforeShooting, Vector2 FiringOffset, Vector2 StartingPos, Rectangle[] customeRiseAnimation = null) : base()
        {
            m_BodyType = _BodyType;
            m_BaseVehicle = _BaseVehicle;
            m_BoatManager = _BoatManager;
            m_RiseAnimation = customeRiseAnimation;
            ShotCount = _ShotCount;
            m_DelaySave = DelayBeforeShooting;
            m_FiringOffset = FiringOffset;
            _StartingPos = StartingPos;
        }

        public override void StateOnStart(EnemyVehicle parent, FendeMex.Game.GameBoat.ingame_BoatManager _BoatManager)
        {
            // Counters and the delay are restored from saved values, so the same state object can
            // run again.
            m_DelayBeforeShooting = m_DelaySave;
            m_ParentReference = parent;
            IsFinishedRising = false;
            CanFire = false;
            ShotsToFire = ShotCount;
            m_ParentReference.IsAnimating = true;

            // Picks a target seat and writes its index into the base behavior's m_TargetIndex.
            Vector2 Location = _BoatManager.GetRandomOccupiedSeatLocation(ref m_BaseVehicle.m_TargetIndex);

            ObjectData vehicleData = EnemyVehicleData_Getter.GetEnemyVehicleData(m_BodyType);

            if (m_RiseAnimation == null)
                m_ParentReference.LoadVehicle(vehicleData, true);
            else
                m_ParentReference.LoadVehicle(vehicleData, true, m_RiseAnimation);

            // Bottom-centre origin, so vLocation marks the sprite's base, which becomes the water
            // line set below.
            m_ParentReference.DrawOrigin = new Vector2(m_ParentReference.DrawRect.Width / 2, m_ParentReference.DrawRect.Height);

            DelayTimer = 0.5f;

            m_ParentReference.scale = 1.50f;

            m_ParentReference.vLocation = _StartingPos;
            m_ParentReference.WaterLineForVehicle = (int)m_ParentReference.vLocation.Y;
        }

        public override void StateOnUpdate(float deltaTime, FendeMex.Game.GameBoat.ingame_BoatManager _BoatManager)
        {
            // Without a PauseOnFrame call, CanPauseAnimation stays false, CanFire is never set and
            // no shots are fired.
            if (CanPauseAnimation == true)
            {
                if (m_ParentReference.Frame == FrameToPauseOn)
                {
                    m_ParentReference.IsAnimating = false;
                    CanFire = true;
                }
            }

            // Finishing the animation ends the state and stops firing, even if shots remain.
            if (m_ParentReference.AnimationFinished == true && IsFinishedRising == false)
            {
                m_Finished = true;
                IsFinishedRising = true;
                CanFire = false;
            }

            if (CanFire == true)
            {
                if (m_DelayBeforeShooting > 0)
                    m_DelayBeforeShooting -= 1 * deltaTime;
                else
                {
                    if (CanFire == true)
                    {
                        if (ShotsToFire > 0)
                        {
                            // The first shot also waits this 0.5 after the initial delay. For
                            // example, a 1.0 delay with three shots fires at about 1.5, 2.0 and
                            // 2.5 seconds after the pause frame.
                            if (DelayTimer > 0)
                                DelayTimer -= 1 * deltaTime;
                            else
                            {
                                Vector2 TargetLocation = _BoatManager.GetOccupiedSeatLocation(m_ParentReference.TargetIndex);

                                TargetLocation = m_BoatManager.GetRandomOccupiedSeatLocation(ref m_BaseVehicle.m_TargetIndex);

                                m_ParentReference.ClearFireDisplacement();
                                // The shot origin is the vehicle position plus m_FiringOffset; the
                                // displacement list is cleared first so only one entry is present.
                                m_ParentReference.AddFireDisplacement(m_ParentReference.vLocation + m_FiringOffset);

                                m_BaseVehicle.SetHasAttacked(true);
                                m_BaseVehicle.HandleAttacks(EnemyProjectileType.SerpentShot);
                                ShotsToFire--;
                                DelayTimer = 0.5f;
                            }
                        }
                        else
                        {
                            // Resuming the animation lets it reach its end, which then sets
                            // m_Finished through the check above.
                            m_ParentReference.IsAnimating = true;
                        }

                    }

                }
            }
        }

        /// <summary>
        /// Must be called before the state runs for any firing to happen; Frame is compared with
        /// the parent's current frame on each update.
        /// </summary>
        public void PauseOnFrame(int Frame)
        {
            CanPauseAnimation = true;
            FrameToPauseOn = Frame;
        }

        public override void StateOnEnd(EnemyVehicle parent)
        {

        }
    }


}
