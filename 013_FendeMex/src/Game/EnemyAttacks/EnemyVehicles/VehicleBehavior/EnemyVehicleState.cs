/*
 * Abstract base for one behavior in a vehicle's state machine; subclasses implement start,
 * per-frame update and end hooks and set a finished flag.
 */
using static FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.NewBehaviors.BehaviorList;
using FendeMex.Game.GameBoat;

namespace FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior
{
    abstract class EnemyVehicleState
    {
        public BehaviorType m_BehaviorType;
        public abstract void StateOnStart(EnemyVehicle parent, ingame_BoatManager _BoatManager);
        public abstract void StateOnUpdate(float deltaTime, ingame_BoatManager _BoatManager);
        public abstract void StateOnEnd(EnemyVehicle parent);

        public bool FinishedBehavior
        {
            get { return m_Finished; }
        }

        /// <summary>
        /// Public and never reset here; EnemyVehicleStateMachine does not read it, so whatever
        /// drives transitions must poll FinishedBehavior.
        /// </summary>
        public bool m_Finished = false;
    }
}
