using System.Collections.Generic;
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
        /// Indexes into RaidCharacters of the vikings still alive: all of them when the boat sets
        /// out, less those thrown out of the boat at sea.
        /// </summary>
        internal static List<int> LivingGuys_IndexFromArray = new List<int>();

        internal static void ResetAtStartOfRaid()
        {
            LivingGuys_IndexFromArray.Clear();
            ArmyUnitsAtStartOfBattle = 0;
            ArmyUnitsAlive = 0;
            RecruitGachaCount = 0;
            VikingHeroesInLandBattle = 0;
            EntrieLandBattleArmySizeForPlayer_RunningCount = 0;
        }

        /// <summary>
        /// Every raid character starts the sea battle alive.
        /// </summary>
        internal static void SetAllAlive()
        {
            LivingGuys_IndexFromArray.Clear();
            for (int i = 0; i < RaidCharacters.Count; i++)
            {
                LivingGuys_IndexFromArray.Add(i);
            }
            ArmyUnitsAtStartOfBattle = RaidCharacters.Count;
            ArmyUnitsAlive = RaidCharacters.Count;
        }
    }
}
