using Microsoft.Xna.Framework;
using FendeMex.Game.EnemyAttacks.EnemyVehicles;
using FendeMex.TownMenu.RoutePicker;

namespace FendeMex.Game.EnemyAttacks.WaveController
{
    /// <summary>
    /// Decides, each update, whether a projectile type and/or a vehicle type should spawn. The
    /// answer is handed back through the ref parameters of UpdateWaveComponentManager.
    /// </summary>
    class WaveComponentManager
    {
        TimedSpawnManager timedspawnmanagerForProjectiles;
        bool BlockAllSpawns = false;

        //These dictate how the waves itself plays out
        //This is all "semi" randomized, you Minimum can be equal to Maximum, and it the game will treat this as a Cyclic wave
        //Vs
        //Where Minimum is not equal to MAximum, and this play semi random

        int TotalCntForRandomProjectile = 0;
        int ProjectileCounter;
        int ProjectilesSpwanedCounter;

        WaveManagerConstructionData waveconstructiondata;

        EventMultiplierHandler eventmultipliers;

        //vehicle stuff
        bool VehiclesSpawning = false;
        TimedSpawnManager timedspawnmanagerForvehicles;

        /// <summary>
        /// Normal raid wave. eventmultipliers is not created here.
        /// </summary>
        public WaveComponentManager(WaveManagerConstructionData _waveconstructiondata, Player player)
        {
            waveconstructiondata = _waveconstructiondata;

            //We block all spawns, if you haven't done a raid one (this is for tutorial mode)
            if (player.stats.TotalRaidsAttempted == 0)
            {
                BlockAllSpawns = true;
            }

            SetUp();
        }

        /// <summary>
        /// Event wave. It uses the event's MonsterRush data and is the only constructor that
        /// creates eventmultipliers. The tutorial block is not applied here.
        /// </summary>
        public WaveComponentManager(FendeMex.Events.CurrentEvent.EventHolder eventholder, Player player)
        {
            waveconstructiondata = eventholder.MonsterRush;
            eventmultipliers = new EventMultiplierHandler(eventholder);
            SetUp();
        }

        /// <summary>
        /// Sums the projectile weights and builds the timers. Example: weights {3, 1, 2} give a
        /// total of 6, so Rnd.Next(0, 6) later yields 0 to 5.
        /// </summary>
        void SetUp()
        {
            TotalCntForRandomProjectile = 0;
            for (int i = 0; i < waveconstructiondata.ProjectileRandomWeight.Length; i++)
            {
                TotalCntForRandomProjectile = TotalCntForRandomProjectile + waveconstructiondata.ProjectileRandomWeight[i];
            }

            timedspawnmanagerForProjectiles = new TimedSpawnManager(
                   waveconstructiondata.MinimimSpawnTimeForProjectile,
                   waveconstructiondata.MaxSpawnTimeForProjectile);

            VehiclesSpawning = false;
            // The vehicle timer is only built when there are vehicles. VehiclesSpawning guards
            // every use of it.
            if (waveconstructiondata.enemyvehicles.Length > 0)
            {
                VehiclesSpawning = true;
                timedspawnmanagerForvehicles = new TimedSpawnManager(waveconstructiondata.MinSpawnTimeForVehicle, waveconstructiondata.MaxSpawnTimeForVehicle);
            }
        }

        /// <summary>
        /// The ref outputs are only written when something spawns. Otherwise they keep the value
        /// the caller passed in.
        /// </summary>
        public void UpdateWaveComponentManager(ref ENEMY_VEHICLE_TYPE enemyvehicletospawn, 
            ref EnemyProjectileType enemyprojectiletype, float DeltaTIme, bool GameIsOver,
            float DeltaTime)
        {
            if (BlockAllSpawns == true)
            {
                return;
            }

            // eventmultipliers is only updated on the WorldBoss route.
            if (RouteSelectionManager.currentlyselectedRoute == Route.WorldBoss)
            {
                eventmultipliers.UpdateEventMultiplierHandler(DeltaTime);
            }

            bool NewProjectile = timedspawnmanagerForProjectiles.UpdateSpawnManger(GameIsOver, DeltaTIme);
            if (NewProjectile == true)
            {
                if (waveconstructiondata.UseRandomWeightForRandom_NotCyclic_Projectiles == true)
                {
                    int randomindex = Game1.Rnd.Next(0, TotalCntForRandomProjectile);
                    for (int i = 0; i < waveconstructiondata.ProjectileRandomWeight.Length; i++)
                    {
                        // Only the first weight the roll reaches is taken. The caller must pass in
                        // None for a pick to happen. Example: weights {3, 1, 2} with a roll of 3
                        // gives 3-3=0, then 0-1=-1, which selects index 1. A single-type entry
                        // has weight 0 and a total of 0, so its type is always picked.
                        if (enemyprojectiletype == EnemyProjectileType.None)
                        {
                            randomindex = randomindex - waveconstructiondata.ProjectileRandomWeight[i];
                            if (randomindex < 0 || TotalCntForRandomProjectile == 0)
                            {
                                enemyprojectiletype = waveconstructiondata.enemyprojectiletypes[i];
                            }
                        }
                    }
                }
                else
                {
                    // Cyclic mode repeats the current type until its count runs out, then moves
                    // on. The counter wraps using the length of ProjectileRandomWeight, so
                    // enemyprojectiletypes must be at least that long. Both counters start at 0,
                    // so the first spawn advances straight away.
                    enemyprojectiletype = waveconstructiondata.enemyprojectiletypes[ProjectileCounter];
                    ProjectilesSpwanedCounter--;

                    if (ProjectilesSpwanedCounter <= 0)
                    {
                        ProjectileCounter++;
                        if (ProjectileCounter >= waveconstructiondata.ProjectileRandomWeight.Length)
                        {
                            ProjectileCounter = 0;
                        }
                        ProjectilesSpwanedCounter = waveconstructiondata.ProjectileRandomWeight[ProjectileCounter];
                    }
                }
            }

            if (VehiclesSpawning == true)
            {
                bool ValidForSpawn = false;
                // The vehicle timer only runs while fewer than MaxActiveVehicles are active. At
                // the cap it pauses instead of piling up spawns.
                if (EnemyVehicleManager.m_CurrentContainerIndex
                    < waveconstructiondata.MaxActiveVehicles)
                {
                    ValidForSpawn = true;
                }

                bool NewVehicle = false;

                if (ValidForSpawn == true)
                {
                    NewVehicle = timedspawnmanagerForvehicles.UpdateSpawnManger(GameIsOver, DeltaTIme);
                }

                if (NewVehicle == true)
                {
                    // Vehicles are picked uniformly. The projectile weights do not apply to them.
                    int randomindex = Game1.Rnd.Next(0, waveconstructiondata.enemyvehicles.Length);
                    enemyvehicletospawn = waveconstructiondata.enemyvehicles[randomindex];
                }
            }
        }
    }
}
