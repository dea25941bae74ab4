using System.Collections.Generic;
using System.Linq;
using PixelCharacter;

namespace FendeMex.Game.GameBoat.BoatArmy
{
    /// <summary>
    /// The vikings that jumped into the boat for this raid, and the army counts the battles set
    /// and the results screens read.
    /// </summary>
    static class RaidCharacterManager
    {
        internal static List<Character> RaidCharacters = new List<Character>();
        internal static int ArmyUnitsAtStartOfBattle;
        internal static int ArmyUnitsAlive;
        internal static int RecruitGachaCount;
        internal static int VikingHeroesInLandBattle;
        internal static int EntrieLandBattleArmySizeForPlayer_RunningCount;

        /// <summary>
        /// Indexes into RaidCharacters of the vikings still alive; none is lost before the beach.
        /// </summary>
        internal static List<int> LivingGuys_IndexFromArray
        {
            get { return Enumerable.Range(0, RaidCharacters.Count).ToList(); }
        }

        internal static void ResetAtStartOfRaid()
        {
            ArmyUnitsAtStartOfBattle = 0;
            ArmyUnitsAlive = 0;
            RecruitGachaCount = 0;
            VikingHeroesInLandBattle = 0;
            EntrieLandBattleArmySizeForPlayer_RunningCount = 0;
        }
    }
}
