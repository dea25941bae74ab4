using Microsoft.Xna.Framework;
using FendeMex.Camera;
using FendeMex.Game;
using FendeMex.LandBattles.Mounts;
using FendeMex.RModes;

namespace FendeMex.LandBattles.LandBattleCombat
{
    internal class CombatRegionData
    {
        /// <summary>
        /// DistanceBetweenSquads is 1000 units by default.
        /// </summary>
        internal static float PositionOfNextSquad;

        internal static float DistanceBetweenSquads = 1000f;
    }
}
