/*
 * Gives the x position of the next spawn as a fixed distance ahead of the boat.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Particles;
using FendeMex.Audio;
using FendeMex.Game;
using FendeMex.Game.EnemyAttacks;
using FendeMex.Game.EnemyAttacks.EnemyVehicles;
using FendeMex.Game.EnemyAttacks.Explosions;
using FendeMex.Game.EnemyAttacks.LaunchProjectileQueue;
using FendeMex.Game.EnemyAttacks.Projectiles;
using FendeMex.Game.GameBoat;
using FendeMex.Pets;
using FendeMex.TownMenu;
using FendeMex.Utility;

namespace FendeMex.Game.EnemyAttacks
{ 
    class SpawnManager
    {
        /// <summary>
        /// Adds 500 to the boat's x position. For example, a boat at 1200 gives 1700.
        /// </summary>
        internal static float GetDistanceToNextSpawn(float BoatXPosition)
        {
            float FinalLocation = BoatXPosition + 500;
            return FinalLocation;
        }

    }
}
