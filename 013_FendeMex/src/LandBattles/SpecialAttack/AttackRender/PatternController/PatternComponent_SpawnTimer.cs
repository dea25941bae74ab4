/*
 * Counts down a fixed number of spawns. The gap between spawns changes linearly from the start
 * time toward the end time, and each update returns true when a spawn is due.
 */
namespace FendeMex.LandBattles.SpecialAttack.AttackRender.PatternController
{
    class PatternComponent_SpawnTimer
    {
        int TotalToSpawn;

        float CurrentSpawnTime;
        float Timer;
        float SpawnGap;

        public PatternComponent_SpawnTimer(int _TotalToSpawn, float _StartSpawnTime, float _EndSpawnTime)
        {
            TotalToSpawn = _TotalToSpawn;
            CurrentSpawnTime = _StartSpawnTime;

            // Example: 4 spawns, start 1.0, end 0.2 give SpawnGap 0.2. The first spawn comes on
            // the first update, and the next waits are 1.0, 0.8 and 0.6. A total of zero never
            // spawns.
            SpawnGap = _StartSpawnTime - _EndSpawnTime;
            SpawnGap = SpawnGap / _TotalToSpawn;
            Timer = 0;
        }

        public bool UpdatePatternComponent_SpawnTimer(float DeltaTime)
        {
            bool CanSpawn = false;
            if (TotalToSpawn > 0)
            {
                Timer -= DeltaTime;
                if (Timer < 0)
                {
                    // Can Spawn;
                    TotalToSpawn -= 1;
                    Timer = CurrentSpawnTime;
                    CurrentSpawnTime -= SpawnGap;
                    CanSpawn = true;
                }
            }

            return CanSpawn;
        }

    }
}
