/*
 * Names the behavior kinds that vehicle states store in m_BehaviorType and that cosmetic pieces
 * compare to decide when to refetch draw rectangles; None is a piece's starting value.
 */
namespace FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.NewBehaviors
{
    class BehaviorList
    {
        public enum BehaviorType
        {
            RiseFromSeaWithAnimation,
            RiseFromSeaWithSlicing,
            SinkIntoSeaWithAnimation,
            SinkIntoSeaWithSlicing,
            FireFromBackGround,
            SinkInBackGround,
            MeleeChargeAtSpecificFrame,
            MeleeStartUp,
            MoveToLocation,
            MeleeFinish,
            UnderSea,
            SwimAway,
            GatherNewTargetLocation,
            None,
        }
    }
}
