/*
 * Applies per-type starting balance to a vehicle's behavior object. For the whale and serpent
 * types it looks up that type's health, stores it on the parent vehicle and passes it by reference
 * to SetHelth. The serpent also gets its target index reset to -1, and every other type falls
 * through the switch untouched.
 */
using FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.NewBehaviors.Serpent;
using FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleData;

namespace FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.NewBehaviors
{
    class EnemyVehicleBalanceData
    {
        public static void SetBalanceData(ENEMY_VEHICLE_TYPE vehicleType, ref EnemyVehicleBehaviorBase enemyVehicleBody)
        {
            switch (vehicleType)
            {
                case ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_WHALE:

                    // The `as` cast yields null when the body is not a whale behavior, so the
                    // caller must pass a vehicleType that matches the body it hands in.
                    EnemyVehicleWhaleBehaviour behaviorWhale = enemyVehicleBody as EnemyVehicleWhaleBehaviour;
                    behaviorWhale.m_ParentReference.m_Health = EnemyVehicleHealthData.RetrieveHealth(ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_WHALE);
                    behaviorWhale.m_ParentReference.SetHelth(ref behaviorWhale.m_ParentReference.m_Health);
                    break;

                case ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_SERPENT:

                    EnemyVehicleSerpentBehaviour behaviorSerpent = enemyVehicleBody as EnemyVehicleSerpentBehaviour;
                    behaviorSerpent.m_TargetIndex = -1;
                    behaviorSerpent.m_ParentReference.m_Health = EnemyVehicleHealthData.RetrieveHealth(ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_SERPENT);
                    behaviorSerpent.m_ParentReference.SetHelth(ref behaviorSerpent.m_ParentReference.m_Health);
                    break;

            }
        }
    }
}
