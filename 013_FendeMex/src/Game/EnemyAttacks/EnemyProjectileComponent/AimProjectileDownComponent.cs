/*
 * Drives an enemy projectile that is aimed down at a seat on the boat. Initialize places the
 * parent projectile and hands a seat location to a TargetCalculator, which sets up the path. It
 * then derives the sprite rotation from the parent's direction. Each update asks the calculator to
 * advance the parent and records whether it hit. The parent reference stays null until Initialize
 * runs, so Initialize must come before UpdateAimProjectileDownComponent. Reset drops the parent
 * and raises the deletion flag that the owning pool checks.
 */
using Microsoft.Xna.Framework;
using SEngine;
using FendeMex.Game.EnemyAttacks.Projectiles;
using FendeMex.Game.GameBoat;
using FendeMex.Utility;

namespace FendeMex.Game.EnemyAttacks.EnemyProjectileComponent
{
    class AimProjectileDownComponent
    {
        public bool FlagForDeletion
        {
            get { return m_FlagForDeletion; }
            set { m_FlagForDeletion = value; }
        }

        public bool HitTarget
        {
            get { return m_HitTarget; }
            set { m_HitTarget = value; }
        }
        public AimProjectileDownComponent()
        {
            m_TargetCalculator = new TargetCalculator();
        }

        public void Initialize(EnemyProjectile parent, Vector2 startLocation, Vector2 directionNormalized, float speed, float rotation, EnemyProjectileType type, ingame_BoatManager boatmanager, ref int arrayIndexForTargetGuy)
        {
            m_FlagForDeletion = false;
            m_ParentReference = parent;
            m_HitTarget = false;

            m_ParentReference.SetZDepth(0.0f);
            m_ParentReference.vLocation = startLocation;
            m_ParentReference.Speed = speed;

            m_ParentReference.DirectionNormalized = directionNormalized;

            // An index of -1 asks the boat manager for a random occupied seat instead, and the ref
            // parameter lets that call write the chosen index back to the caller.
            if (arrayIndexForTargetGuy != -1)
            {
                m_TargetCalculator.SetUpNewTrajectory(boatmanager.GetOccupiedSeatLocation(arrayIndexForTargetGuy), m_ParentReference);
            }
            else
            {
                m_TargetCalculator.SetUpNewTrajectory(boatmanager.GetRandomOccupiedSeatLocation(ref arrayIndexForTargetGuy), m_ParentReference);
            }

            // Rotation is read only after SetUpNewTrajectory, so it follows the parent's direction
            // as the calculator leaves it. The angle is adjusted for screen size and then reduced
            // by π/2, a quarter turn.
            m_ParentReference.Rotation = UtilityFunction.GetAngleFromVector2(m_ParentReference.DirectionNormalized);
            m_ParentReference.Rotation = UtilityFunction.AdjustAngleAccordingToScreenSize(m_ParentReference.Rotation);
            m_ParentReference.Rotation -= (MathHelper.PiOver2);
        }

        public void Reset()
        {
            m_ParentReference = null;
            m_FlagForDeletion = true;
        }

        public void UpdateAimProjectileDownComponent(float deltaTime, Vector2 boatPosition)
        {
            // This is overwritten on every update, so HitTarget reflects only the latest step.
            m_HitTarget = m_TargetCalculator.UpdateTrajctory(deltaTime, m_ParentReference, boatPosition);
        }

        private bool m_FlagForDeletion = false;
        private EnemyProjectile m_ParentReference = null;
       
        private TargetCalculator m_TargetCalculator;
        private bool m_HitTarget = false;
    }
}
