/*
 * Maps an enemy vehicle type to a newly created behaviour object, so each call gives the caller
 * its own instance with no state shared between vehicles.
 */
using FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.NewBehaviors;
using FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.NewBehaviors.Serpent;

namespace FendeMex.Game.EnemyAttacks.EnemyVehicles
{
    class EnemyVehicleBehaviourLoader
    {
        /// <summary>
        /// Static factory; the result starts as null and stays null for any type without a case, so
        /// callers have to handle a null return.
        /// </summary>
        public static EnemyVehicleBehaviour GetBehavior(ENEMY_VEHICLE_TYPE vehicleType)
        {
            EnemyVehicleBehaviour newBehaviour = null;
            switch (vehicleType)
            {
                case ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_DRAGON:
                    {
                        newBehaviour = new DragonBehaviour();

                    }
                    break;

                case ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_KRAKEN_TENTACLE:
                    {
                        newBehaviour = new KrakenTentacleBehaviour();
                    }
                    break;

                case ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_GRIFFIN:
                    {
                        newBehaviour = new GriffinBehavior();
                    }
                    break;

                case ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_PURPLE_DRAGON:
                    {
                        newBehaviour = new PurpleDragonBehaviour();
                    }
                    break;

                case ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_UNICORN:
                    {
                        newBehaviour = new UnicornBehavior();
                    }
                    break;

                // Rider variants reuse their mount's class: the griffin rider gets
                // GriffinBehavior, just as the plain griffin does.
                case ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_GRIFFIN_RIDER:
                    {
                        newBehaviour = new GriffinBehavior();
                    }
                    break;

                // Dragon riders share DragonBehaviour with the plain dragon, and purple dragon
                // riders below share PurpleDragonBehaviour.
                case ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_DRAGON_RIDER:
                    {
                        newBehaviour = new DragonBehaviour();
                    }
                    break;

                case ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_PURPLE_DRAGON_RIDER:
                    {
                        newBehaviour = new PurpleDragonBehaviour();
                    }
                    break;

                case ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_WHALE:
                    {
                        newBehaviour = new EnemyVehicleWhaleBehaviour();
                    }
                    break;

                case ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_RIDER:
                    {
                        newBehaviour = new RiderBehaviour();
                    }
                    break;

                case ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_SERPENT:
                    {
                        newBehaviour = new EnemyVehicleSerpentBehaviour();
                    }
                    break;

                case ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_WHALE_ARMOR:
                    {
                        newBehaviour = new WhaleArmor();
                    }
                    break;

                case ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_EXAMPLE:
                    {
                        newBehaviour = new EnemyVehicleExampleBehavior();
                    }
                    break;

                // The EV_-prefixed types each get their own EV_ behaviour class.
                case ENEMY_VEHICLE_TYPE.EV_ENEMY_VEHICLE_ICEGRIFFIN:
                    {
                        newBehaviour = new EV_IceGriffinBehavior();
                    }
                    break;

                case ENEMY_VEHICLE_TYPE.EV_ENEMY_VEHICLE_FIREBONEDRAGON:
                    {
                        newBehaviour = new EV_FireBoneDragonBehaviour();
                    }
                    break;

                // Any other type falls through here with no behaviour created; a vehicle type
                // needs a matching case to get one.
                default:
                    {

                    }
                    break;
            }

            return newBehaviour;
        }
    }
}
