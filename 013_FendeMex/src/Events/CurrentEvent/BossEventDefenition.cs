/*
 * Groups a boss's EnemyName and StartingHealth with its list of BossEnemyPieceDefenition entries.
 */
using System.Collections.Generic;

namespace FendeMex.Events.CurrentEvent
{
    class BossEventDefenition
    {

        public List<BossEnemyPieceDefenition> bosspieces;

        public string EnemyName;
        public int StartingHealth;


    }
}
