/*
 * Offers the positional attack the same activate, update and draw entry points as the sweep attack
 * manager, taking a skill, power level and camera manager on activation. Every method body is
 * empty, so calling them changes no state and draws nothing.
 */
using Microsoft.Xna.Framework.Graphics;
using FendeMex.HeroInfo;
using FendeMex.Boats;

using FendeMex.Game;
using FendeMex.Game.EnemyAttacks;
using FendeMex.Game.PlayerProjectileSystem;
using FendeMex.Game.Camera;
using FendeMex.Game.GameBoat;

using FendeMex.Weapons;

using SEngine;

namespace FendeMex.Game.HeroSpecials.PositionalAttack
{
    class PositionalAttackManager
    {
        public PositionalAttackManager()
        {

        }

        public void ActivateNewAttack(HEROSKILL skill, int PowerLevel, RevisedCameraManager revisedcameramanager)
        {


        }

        public void UpdatePositionalAttackManager(float DeltaTime, Player player, ProjectileManager projectilemanager, EnemyAttackManager enemyattackmanager, ingame_BoatManager ingameboatmanager, RevisedCameraManager revisedcameramanager)
        {



        }

        public void DrawPositionalAttackManager()
        {

        }
    }
}
