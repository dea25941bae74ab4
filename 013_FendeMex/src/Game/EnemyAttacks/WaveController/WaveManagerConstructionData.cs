/*
 * Carries one wave's spawn settings: which enemy projectile and vehicle types can appear, their
 * random weights, spawn-time ranges and a cap on active vehicles. SetUp checks that projectile
 * types and weights line up and gives every vehicle a weight of 100 when none are passed. The copy
 * constructor shares the source's arrays rather than cloning them, and ModifyForThisStage shortens
 * or lengthens the spawn times and raises the vehicle cap from the wave wrap state.
 */
using FendeMex.Game.EnemyAttacks.EnemyVehicles;
using FendeMex.TownMenu.World;
using System;

namespace FendeMex.Game.EnemyAttacks.WaveController
{
    class WaveManagerConstructionData
    {
        public EnemyProjectileType[] enemyprojectiletypes;
        /// <summary>
        /// Parallel to enemyprojectiletypes, one weight per type; SetUp throws if the lengths
        /// differ.
        /// </summary>
        public int[] ProjectileRandomWeight;
        public bool UseRandomWeightForRandom_NotCyclic_Projectiles;
        public float MinimimSpawnTimeForProjectile;
        public float MaxSpawnTimeForProjectile;


        public ENEMY_VEHICLE_TYPE[] enemyvehicles;
        /// <summary>
        /// Parallel to enemyvehicles; SetUp fills it with 100 per vehicle when no weights are
        /// given.
        /// </summary>
        public int[] EnemyvehicleRandomWeight;
        public float MinSpawnTimeForVehicle;
        public float MaxSpawnTimeForVehicle;
        public int MaxActiveVehicles;
        public int[] VehicleRandomWeight;
        public bool UseVEHICLERandomWeightForRandom_NotCyclic_Projectiles;

        /// <summary>
        /// Leaves every field at its default, for callers that fill the data later through SetUp.
        /// </summary>
        public WaveManagerConstructionData()
        {

        }
        /// <summary>
        /// Delegates to SetUp without vehicle weights, so each vehicle gets the default weight of
        /// 100.
        /// </summary>
        public WaveManagerConstructionData(EnemyProjectileType[] _enemyprojectiletypes, int[] _ProjectileRandomWeight,
            float _MinimimSpawnTimeForProjectile, float _MaxSpawnTimeForProjectile, bool _UseRandomWeightForRandom_NotCyclic,
            ENEMY_VEHICLE_TYPE[] _enemyvehicles, float _MinSpawnTimeForVehicle, float _MaxSpawnTimeForVehicle, int _MaxActiveVehicles)
        {
            SetUp(_enemyprojectiletypes, _ProjectileRandomWeight, _MinimimSpawnTimeForProjectile, _MaxSpawnTimeForProjectile, _UseRandomWeightForRandom_NotCyclic, _enemyvehicles, _MinSpawnTimeForVehicle, _MaxSpawnTimeForVehicle, _MaxActiveVehicles);
        }
        public void SetUp(EnemyProjectileType[] _enemyprojectiletypes, int[] _ProjectileRandomWeight,
         float _MinimimSpawnTimeForProjectile, float _MaxSpawnTimeForProjectile, bool _UseRandomWeightForRandom_NotCyclic,
         ENEMY_VEHICLE_TYPE[] _enemyvehicles, float _MinSpawnTimeForVehicle, float _MaxSpawnTimeForVehicle, int _MaxActiveVehicles, int[] _enemyvehiclesRandomWeight = null)
        {
            // For example, three projectile types with two weights throw here before any field is
            // assigned.
            if (_enemyprojectiletypes.Length != _ProjectileRandomWeight.Length)
            {
                throw new Exception("LENGTHS MUST BE THE SAME");
            }
            // With three vehicles and no weights, this builds {100, 100, 100}, giving equal odds.
            if (_enemyvehiclesRandomWeight == null)
            {
                _enemyvehiclesRandomWeight = new int[_enemyvehicles.Length];
                for (int i = 0; i < _enemyvehiclesRandomWeight.Length; i++)
                {
                    _enemyvehiclesRandomWeight[i] = 100;
                }
            }
            enemyprojectiletypes = _enemyprojectiletypes;
            ProjectileRandomWeight = _ProjectileRandomWeight;
            UseRandomWeightForRandom_NotCyclic_Projectiles = _UseRandomWeightForRandom_NotCyclic;
            MinimimSpawnTimeForProjectile = _MinimimSpawnTimeForProjectile;
            MaxSpawnTimeForProjectile = _MaxSpawnTimeForProjectile;
            enemyvehicles = _enemyvehicles;
            MinSpawnTimeForVehicle = _MinSpawnTimeForVehicle;
            MaxSpawnTimeForVehicle = _MaxSpawnTimeForVehicle;
            MaxActiveVehicles = _MaxActiveVehicles;
            EnemyvehicleRandomWeight = _enemyvehiclesRandomWeight;
        }
        public WaveManagerConstructionData(WaveManagerConstructionData wavetocopy)
        {
            // Arrays are assigned by reference, so the copy and the source share them; only the
            // scalar fields are independent.
            enemyprojectiletypes = wavetocopy.enemyprojectiletypes;
            ProjectileRandomWeight = wavetocopy.ProjectileRandomWeight;
            UseRandomWeightForRandom_NotCyclic_Projectiles = wavetocopy.UseRandomWeightForRandom_NotCyclic_Projectiles;
            MinimimSpawnTimeForProjectile = wavetocopy.MinimimSpawnTimeForProjectile;
            MaxSpawnTimeForProjectile = wavetocopy.MaxSpawnTimeForProjectile;
            enemyvehicles = wavetocopy.enemyvehicles;
            MinSpawnTimeForVehicle = wavetocopy.MinSpawnTimeForVehicle;
            MaxSpawnTimeForVehicle = wavetocopy.MaxSpawnTimeForVehicle;
            MaxActiveVehicles = wavetocopy.MaxActiveVehicles;
            VehicleRandomWeight = wavetocopy.VehicleRandomWeight;
        }

        /// <summary>
        /// Multiplies all four spawn times by the same factor and adds one active vehicle per three
        /// waves: times 2 to 4 with a multiplier of 0.9 become 1.8 to 3.6, and CurrentWave 7 adds
        /// floor(7 / 3) = 2 vehicles. Each call applies this again, so a second call compounds it.
        /// </summary>
        public void ModifyForThisStage()
        {
            MinimimSpawnTimeForProjectile *= WaveWrapManager.SpawnTimeReductionMultipler;
            MaxSpawnTimeForProjectile *= WaveWrapManager.SpawnTimeReductionMultipler;
            MinSpawnTimeForVehicle *= WaveWrapManager.SpawnTimeReductionMultipler;
            MaxSpawnTimeForVehicle *= WaveWrapManager.SpawnTimeReductionMultipler;
            MaxActiveVehicles += (int)Math.Floor(WaveWrapManager.CurrentWave / 3f);
        }
    }
}
