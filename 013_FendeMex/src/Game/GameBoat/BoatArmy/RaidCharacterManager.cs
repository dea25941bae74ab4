using System.Collections.Generic;
using PixelCharacter;

namespace FendeMex.Game.GameBoat.BoatArmy
{
    /// <summary>
    /// The vikings that left town for this raid, and how many of them are still alive. The town
    /// fills RaidCharacters as they jump into the boat; the sea battle takes the living ones out
    /// of LivingGuys_IndexFromArray as they are thrown out of the boat.
    /// </summary>
    class RaidCharacterManager
    {
        internal static List<Character> RaidCharacters = new List<Character>();
        internal static List<int> LivingGuys_IndexFromArray = new List<int>();

        internal static int ArmyUnitsAtStartOfBattle;
        internal static int ArmyUnitsAlive;
        internal static int RecruitGachaCount;
        internal static int VikingHeroesInLandBattle;
        internal static int EntrieLandBattleArmySizeForPlayer_RunningCount;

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
        /// Every raid character starts alive.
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
