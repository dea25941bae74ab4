/*
 * Random interval timer: the constructor stores the minimum and maximum seconds as whole
 * hundredths so Random.Next can pick between them. UpdateSpawnManger adds frame time and returns
 * true once each interval has passed, then draws a new interval.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Game;
using FendeMex.Game.EnemyAttacks;
using FendeMex.TownMenu.World;

namespace FendeMex.Game.EnemyAttacks
{ 
    class TimedSpawnManager
    {
        float SpawnTimer;
        int SpawnTimeMin;
        int SpawnTimeMax;
        float NextSpawnTime;

        public TimedSpawnManager(float MinimumTime, float MaximumTime)
        {
            // Stored in hundredths of a second. For example, 2.5 becomes 250, and any finer part
            // is dropped by the int cast.
            SpawnTimeMin = (int)(MinimumTime * 100);
            SpawnTimeMax = (int)(MaximumTime * 100);

            SetNewSpawn();
        }

        private void SetNewSpawn()
        {
            
            // Both bounds are scaled by WaveWrapManager's current multiplier on every draw. For
            // example, with bounds 200 and 500 and a multiplier of 0.5, the draw is from 100 to
            // 249, say 180, which gives 1.8 seconds.
            NextSpawnTime = Game1.Rnd.Next((int)(SpawnTimeMin * WaveWrapManager.SpawnTimeReductionMultipler), (int)(SpawnTimeMax * WaveWrapManager.SpawnTimeReductionMultipler));

            NextSpawnTime *= 0.01f;

            // Keeps the interval at least 1 second even when the multiplier shrinks the range
            // below that.
            if (NextSpawnTime < 1f)
            {
                NextSpawnTime = 1f;
            }

            SpawnTimer = 0f;

        }

        public bool UpdateSpawnManger(bool GameIsOver, float DeltaTime)
        {
            bool GoToNewWrap = false;

            SpawnTimer += DeltaTime;

            // The timer is reset to 0, not reduced, so time beyond the threshold is dropped and at
            // most one spawn is reported per call.
            if (SpawnTimer > NextSpawnTime)
            {
                GoToNewWrap = true;
                SetNewSpawn();
            } 
            
            return GoToNewWrap;
        }

      

    }
}
