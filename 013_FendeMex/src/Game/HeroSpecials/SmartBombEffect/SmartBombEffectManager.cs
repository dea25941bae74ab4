/*
 * Mirrors the sweep manager's activation signature (skill, power level, camera manager) along with
 * update and draw calls, but every body is empty, so nothing is activated, updated or drawn.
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
    class SmartBombEffectManager
    {
        public SmartBombEffectManager()
        {
            
        }

        public void ActivateNewAttack(HEROSKILL skill,int PowerLevel, RevisedCameraManager revisedcameramanager)
        {


        }

        public void UpdateSmartBombEffectManager()
        {

        }

        public void DrawSmartBombEffectManager()
        {

        }
    }
}
