/*
 * Abstract base that requires each subclass to report whether it is currently attacking.
 */
namespace FendeMex.Game.EnemyAttacks.EnemyVehicles
{
    abstract class BehaviorComponent
    {
        protected BehaviorComponent()
        {
        }

        public abstract bool IsAttacking();
    }
}
