/*
 * Declares a class in the smart bomb namespace with no members, so it holds no state.
 */
using FendeMex.HeroInfo;
using FendeMex.Game;
using FendeMex.Game.EnemyAttacks;
using FendeMex.Game.PlayerProjectileSystem;
using FendeMex.Game.Camera;
using FendeMex.Game.GameBoat;

using FendeMex.Weapons;
using FendeMex.Boats;



using SEngine;

namespace FendeMex.Game.HeroSpecials.SmartBombEffect
{
    class SmartBombAttacks
    {
    }
}
