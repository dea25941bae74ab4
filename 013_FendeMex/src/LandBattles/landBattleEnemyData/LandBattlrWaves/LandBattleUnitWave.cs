/*
 * Groups enemy squads into one wave. AddSquad appends to the public list, keeping call order and
 * allowing the same squad object to be added more than once.
 */
using System.Collections.Generic;

namespace FendeMex.LandBattles.landBattleEnemyData.LandBattlrWaves
{
    internal class LandBattleUnitWave
    {

        public List<LandBattleEnemySquadSet> Squads;

        public LandBattleUnitWave()
        {
            this.Squads = new List<LandBattleEnemySquadSet>();
        }

        public void AddSquad(LandBattleEnemySquadSet squad)
        {
            this.Squads.Add(squad);

        }

    }
}
