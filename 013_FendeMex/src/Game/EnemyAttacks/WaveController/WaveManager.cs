/*
 * Keeps the wave component manager that decides which enemy vehicle and projectile to spawn. On
 * the world boss route it is built from the event holder; otherwise it is built from the current
 * town's wave data, and rebuilt whenever EnemyProjectilesWaveData reports a new town. Each update
 * forwards the spawn outputs by ref to that manager.
 */
using SEngine;
using Microsoft.Xna.Framework;
using FendeMex.Game.EnemyAttacks.EnemyVehicles;
using FendeMex.Events.CurrentEvent;
using FendeMex.TownMenu.RoutePicker;
using FendeMex.WorldLayout;
using FendeMex.TownMenu.World;

namespace FendeMex.Game.EnemyAttacks.WaveController
{
    class WaveManager
    {
        internal static bool ProjectileFired;
        WaveComponentManager wavecomponentmanager;
        ENEMY_VEHICLE_TYPE[] enemyveiclestospawn;
        public WaveManager(Player player,EventHolder eventholder)
        {
            if (RouteSelectionManager.currentlyselectedRoute == Route.WorldBoss)
            {
                wavecomponentmanager = new WaveComponentManager(eventholder, player);
            }
            else
            {
                wavecomponentmanager = new WaveComponentManager(EnemyProjectilesWaveData.getThisWaveData(EnemyProjectilesWaveData.currenttown), player);
            }
        }

        public void UpdateWaveManager(ref ENEMY_VEHICLE_TYPE enemyvehicletospawn, ref EnemyProjectileType enemyprojectiletype, float DeltaTIme, Player player, bool GameIsOver)
        {
            // The flag is cleared once consumed, so a new town causes one rebuild; on the world
            // boss route it is left set and no rebuild happens.
            if (EnemyProjectilesWaveData.NewTownSpawned && RouteSelectionManager.currentlyselectedRoute != Route.WorldBoss)
            {
                EnemyProjectilesWaveData.NewTownSpawned = false;
                wavecomponentmanager = new WaveComponentManager(EnemyProjectilesWaveData.getThisWaveData(EnemyProjectilesWaveData.currenttown), player);
            }
          
            wavecomponentmanager.UpdateWaveComponentManager(ref enemyvehicletospawn, ref enemyprojectiletype,DeltaTIme, GameIsOver,DeltaTIme);
        }
    }
}
