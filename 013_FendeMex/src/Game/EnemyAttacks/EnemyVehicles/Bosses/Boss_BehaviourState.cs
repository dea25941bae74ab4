/*
 * Four boss behaviour states, Rising (0) to Diving (3).
 */
namespace FendeMex.Game.EnemyAttacks.EnemyVehicles.Bosses
{
    enum Boss_BehaviourState
    {
        Rising,
        MovingTowardsPlayer,
        Melee,
        Diving
    }
}
