/*
 * Shared static values for squad placement: the next squad's position and a 1000-unit gap.
 */
using Microsoft.Xna.Framework;
using FendeMex.Game;
using FendeMex.LandBattles.Mounts;

namespace FendeMex.LandBattles.LandBattleCombat
{
    internal class CombatRegionData
    {
        internal static float PositionOfNextSquad;

        internal static float DistanceBetweenSquads = 1000f;
    }
}
