/*
 * Static lookup of rider seat positions and rider counts for the griffin, dragon and purple dragon
 * rider types. GetVehicleSeatLocations sizes its outer list from GetRiderCount, so the two
 * switches have to cover the same types.
 */
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace FendeMex.Game.EnemyAttacks.EnemyVehicles
{
    class VehicleRiderSeatData
    {
        public static List<List<Vector3>> GetVehicleSeatLocations(ENEMY_VEHICLE_TYPE vehicleType)
        {
            // The count sets how many inner lists are created. Each case then writes to index 0,
            // which exists only because GetRiderCount returns 1 for these types.
            int numRiders = GetRiderCount(vehicleType);
            List<List<Vector3>> SeatData = new List<List<Vector3>>();

            switch (vehicleType)
            {
                case ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_GRIFFIN_RIDER:
                    for (int i = 0; i < numRiders; i++)
                    {
                        SeatData.Add(new List<Vector3>());
                    }
                    // Each rider type gets one seat at the origin: GRIFFIN_RIDER gives a count of
                    // 1 and the result [[(0, 0, 0)]].
                    SeatData[0].Add(new Vector3(0, 0f, 0));
                    break;
                case ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_DRAGON_RIDER:
                    for (int i = 0; i < numRiders; i++)
                    {
                        SeatData.Add(new List<Vector3>());
                    }
                    SeatData[0].Add(new Vector3(0, 0f, 0));
                    break;
                case ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_PURPLE_DRAGON_RIDER:
                    for (int i = 0; i < numRiders; i++)
                    {
                        SeatData.Add(new List<Vector3>());
                    }
                    SeatData[0].Add(new Vector3(0, 0f, 0));
                    break;
                // Any other type returns an empty outer list.
                default:
                    break;
            }
            return SeatData;
        }

        public static int GetRiderCount(ENEMY_VEHICLE_TYPE vehicleType)
        {
            int count = 0;

            switch (vehicleType)
            {
                case ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_DRAGON_RIDER:
                    count = 1;
                    break;
                case ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_GRIFFIN_RIDER:
                    count = 1;
                    break;
                case ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_PURPLE_DRAGON_RIDER:
                    count = 1;
                    break;
                // Any type not listed above has zero riders.
                default:
                    break;
            }

            return count;
        }
    }
}
