/*
 * Returns the starting health for each enemy vehicle type from a fixed switch, as a float. Dragon,
 * griffin and purple dragon riders share their mount's value, so DRAGON and DRAGON_RIDER are both
 * 25.
 */
namespace FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleData
{
    class EnemyVehicleHealthData
    {
        public static float RetrieveHealth(ENEMY_VEHICLE_TYPE EnemyVehicle)
        {
            // Starts at 0, so any enum value that has no case returns 0 health.
            int Health = 0;
            switch (EnemyVehicle)
            {
                case ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_DRAGON:
                    Health = 25;
                    break;
                case ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_DRAGON_RIDER:
                    Health = 25;
                    break;
                case ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_GRIFFIN:
                    Health = 10;
                    break;
                case ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_GRIFFIN_RIDER:
                    Health = 10;
                    break;
                case ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_KRAKEN:
                    Health = 40;
                    break;
                case ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_KRAKEN_TENTACLE:
                    Health = 40;
                    break;
                case ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_PURPLE_DRAGON:
                    Health = 60;
                    break;
                case ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_PURPLE_DRAGON_RIDER:
                    Health = 60;
                    break;
                case ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_RIDER:
                    Health = 3;
                    break;
                case ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_UNICORN:
                    Health = 100;
                    break;
                case ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_WHALE:
                    Health = 30;
                    break;
                case ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_SERPENT:
                    Health = 1;
                    break;
				case ENEMY_VEHICLE_TYPE.EV_ENEMY_VEHICLE_ICEGRIFFIN:
					Health = 1;
					break;
				case ENEMY_VEHICLE_TYPE.EV_ENEMY_VEHICLE_FIREBONEDRAGON:
					Health = 1;
					break;
			}

			// The int is widened to float on return, so KRAKEN_TENTACLE gives 40f, and this table
			// can only produce whole numbers.
			return Health;
        }
    }
}
