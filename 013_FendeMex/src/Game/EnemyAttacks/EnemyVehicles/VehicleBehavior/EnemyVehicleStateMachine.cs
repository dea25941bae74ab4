/*
 * Runs one EnemyVehicleState at a time for a single vehicle, forwards each frame's update to it
 * and swaps states on request.
 */
using FendeMex.Game.GameBoat;

namespace FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior
{
    class EnemyVehicleStateMachine
    {
        private EnemyVehicleState currentState;
        private EnemyVehicle m_ParentReference;

        public EnemyVehicleStateMachine(EnemyVehicleState StartState, EnemyVehicle parent, ingame_BoatManager _BoatManager)
        {
            m_ParentReference = parent;
            currentState = StartState;

            // The start state's StateOnStart runs inside the constructor, so the state must be
            // ready before the machine is built.
            currentState.StateOnStart(parent, _BoatManager);
        }

        public void Update(float deltaTime, ingame_BoatManager _BoatManager)
        {
            // FinishedBehavior is not checked, so a finished state keeps updating until
            // ChangeState is called.
            currentState.StateOnUpdate(deltaTime, _BoatManager);
        }

        public void ChangeState(EnemyVehicleState newState, ingame_BoatManager _BoatManager)
        {
            // The old state ends before the new one starts; passing the current state ends it and
            // then restarts it.
            currentState.StateOnEnd(m_ParentReference);
            newState.StateOnStart(m_ParentReference, _BoatManager);
            currentState = newState;
        }
    }
}
