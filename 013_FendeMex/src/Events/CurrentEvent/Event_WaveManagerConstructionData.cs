/*
 * Extends the base wave-manager setup data with settings for two event kinds. One is a survival
 * mode with cyclic spawn-rate and damage parameters; the other is a wave-based monster rush with
 * per-wave scaling and kill targets. Each constructor stores its own fields and sets eventtype,
 * then passes the shared projectile and vehicle data to the inherited SetUp. EventHolder builds
 * this object through the second constructor from decoded payload values. A static helper works
 * out a boss's total health from its level.
 */
using FendeMex.Game.EnemyAttacks.WaveController;

using FendeMex.Game.EnemyAttacks;
using FendeMex.Game.EnemyAttacks.EnemyVehicles;

namespace FendeMex.Events.CurrentEvent
{
    class Event_WaveManagerConstructionData:WaveManagerConstructionData
    {

        // CYCLE EVENTS STUFF
        public float SpawnRateMultiplierMax_IsASmallNumber;
        /// <summary>
        /// Like SpawnRateMultiplierMax_IsASmallNumber above and the damage fields below, this is
        /// set only by the survival constructor; the wave-rush constructor leaves these fields at
        /// 0.
        /// </summary>
        public float SecondBetweenSpawnRateCycles;
        public float maximumIncrease;
        public float DamageMultiplierMax; // this controls speed
        public float DamageMultiplierIncrement; // this controls acceleration - by how much the damage can increase when enemies land
        public float DamageMultiplierCycleTime;
        public int ExtraDamagedPerCycle;

        /// <summary>
        /// Set only by the wave-rush constructor; EventHolder passes the multipliers already
        /// converted from percent, such as 1.1 rather than 110.
        /// </summary>
        public float WaveBasedMonsterRush_SpawnTimeMultiplierPerWave;
        public float WaveBasedMonsterRush_HealthMultiplierPerWave;
        public float WaveBasedMonsterRush_AdditionalHealthPerWave;
        public int WaveBasedMonsterRush_NumberOfThingsToKillPerWave;
        public int WaveBasedMonsterRush_NumberOfExtraThingsToKillPerWave;
        public bool WaveBasedMonsterRush_VehiclesCountTowardsTotal;
        public bool WaveBasedMonsterRush_ProjectilesCountTowardsTotal;

        // BOSS STUFF
        public int TotalHealthForBoss;

        /// <summary>
        /// Survival when built by the first constructor, WaveBasedMonsterRush when built by the
        /// second.
        /// </summary>
        public EventType eventtype;
        /// <summary>
        /// Survival setup: the optional parameters supply the cycle defaults 0.2, 10, 0.5, 1000,
        /// 10, 5 and 5, and the base SetUp receives null for vehicle weights.
        /// </summary>
        public Event_WaveManagerConstructionData(EnemyProjectileType[] _enemyprojectiletypes, int[] _ProjectileRandomWeight, float _MinimimSpawnTimeForProjectile, float _MaxSpawnTimeForProjectile, bool _UseRandomWeightForRandom_NotCyclic, ENEMY_VEHICLE_TYPE[] _enemyvehicles, float _MinSpawnTimeForVehicle, float _MaxSpawnTimeForVehicle, int _MaxActiveVehicles, float _SpawnRateMultiplierMax_IsSmallNumber = 0.2f, float _SecondBetweenSpawnRateCycles = 10f, float _maximumIncrease = 0.5f, float _DamageMultiplierMax = 1000f, float _DamageMultiplierIncrement = 10f, float _DamageMultiplierCycleTime = 5f, int _ExtraDamagedPerCycle = 5)
        {
            eventtype=EventType.Survival;
            SpawnRateMultiplierMax_IsASmallNumber = _SpawnRateMultiplierMax_IsSmallNumber;
            SecondBetweenSpawnRateCycles = _SecondBetweenSpawnRateCycles;
            maximumIncrease = _maximumIncrease;
            DamageMultiplierMax = _DamageMultiplierMax;
            DamageMultiplierIncrement = _DamageMultiplierIncrement;
            DamageMultiplierCycleTime = _DamageMultiplierCycleTime;
            ExtraDamagedPerCycle = _ExtraDamagedPerCycle;
            SetUp(_enemyprojectiletypes,_ProjectileRandomWeight,_MinimimSpawnTimeForProjectile,_MaxSpawnTimeForProjectile,_UseRandomWeightForRandom_NotCyclic,
                _enemyvehicles, _MinSpawnTimeForVehicle, _MaxSpawnTimeForVehicle, _MaxActiveVehicles,null
                );
        }
        /// <summary>
        /// Wave-rush setup; unlike the survival constructor it passes vehicleWeights to the base
        /// SetUp.
        /// </summary>
        public Event_WaveManagerConstructionData(EnemyProjectileType[] _enemyprojectiletypes, int[] _ProjectileRandomWeight, float _MinimimSpawnTimeForProjectile, float _MaxSpawnTimeForProjectile, bool _UseRandomWeightForRandom_NotCyclic, ENEMY_VEHICLE_TYPE[] _enemyvehicles, float _MinSpawnTimeForVehicle, float _MaxSpawnTimeForVehicle, int _MaxActiveVehicles, float _WaveBasedMonsterRush_SpawnTimeMultiplierPerWave, float _WaveBasedMonsterRush_HealthMultiplierPerWave, float _WaveBasedMonsterRush_AdditionalHealthPerWave, int _WaveBasedMonsterRush_NumberOfThingsToKillPerWave, int _WaveBasedMonsterRush_NumberOfExtraThingsToKillPerWave, bool _WaveBasedMonsterRush_VehiclesCountTowardsTotal, bool _WaveBasedMonsterRush_ProjectilesCountTowardsTotal,int[]vehicleWeights)
        {
            eventtype = EventType.WaveBasedMonsterRush;
            WaveBasedMonsterRush_SpawnTimeMultiplierPerWave = _WaveBasedMonsterRush_SpawnTimeMultiplierPerWave;
            WaveBasedMonsterRush_HealthMultiplierPerWave = _WaveBasedMonsterRush_HealthMultiplierPerWave; 
            WaveBasedMonsterRush_AdditionalHealthPerWave = _WaveBasedMonsterRush_AdditionalHealthPerWave;
            WaveBasedMonsterRush_NumberOfThingsToKillPerWave = _WaveBasedMonsterRush_NumberOfThingsToKillPerWave;
            WaveBasedMonsterRush_NumberOfExtraThingsToKillPerWave = _WaveBasedMonsterRush_NumberOfExtraThingsToKillPerWave;
            WaveBasedMonsterRush_VehiclesCountTowardsTotal = _WaveBasedMonsterRush_VehiclesCountTowardsTotal;
            WaveBasedMonsterRush_ProjectilesCountTowardsTotal = _WaveBasedMonsterRush_ProjectilesCountTowardsTotal;

            SetUp(_enemyprojectiletypes, _ProjectileRandomWeight, _MinimimSpawnTimeForProjectile, _MaxSpawnTimeForProjectile, _UseRandomWeightForRandom_NotCyclic,
               _enemyvehicles, _MinSpawnTimeForVehicle, _MaxSpawnTimeForVehicle, _MaxActiveVehicles,vehicleWeights
               );
        }
      
        /// <summary>
        /// Adds a growing multiple of BasicHealth for each level. With BasicHealth 100, levels 0 to
        /// 4 give 100, 300, 600, 1000 and 1400. Level 5 also gives 1400, because the next step
        /// needs a level above 5.
        /// </summary>
        internal static int GetHealthForThisBoss(int Level_StartAtZero, int BasicHealth)
        {
            int returnhealth=BasicHealth;
            if (Level_StartAtZero > 0)
            {
                returnhealth+=BasicHealth*2;
            }
            if (Level_StartAtZero > 1)
            {
                returnhealth+=BasicHealth*3;
            }
            if (Level_StartAtZero > 2)
            {
                returnhealth+=BasicHealth*4;
            }
            if (Level_StartAtZero > 3)
            {
                returnhealth+=BasicHealth*4;
            }
            if (Level_StartAtZero >5)
            {
                returnhealth+=BasicHealth*5;
            }

            // From level 6 on, each level past 5 adds 3 times BasicHealth and then 25% of the
            // running total, truncated. Level 6 goes 1900 to 2200, then to 2750; level 7 continues
            // to 3050, then to 3812.
            if (Level_StartAtZero > 5)
            {
                for (int i = 5; i < Level_StartAtZero; i++)
                {
                    returnhealth += BasicHealth * 3; // then 25 percent higher
                    returnhealth += (int)(returnhealth * 0.25f);
                }
            }
            
            return returnhealth;
        }
    }
}
