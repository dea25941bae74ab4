/*
 * Keeps every sweep attack controller in a static list shared by all instances, so the list
 * outlives any one manager; constructing a new manager deactivates the existing controllers
 * instead of discarding them. ActivateNewAttack reuses the first idle controller and adds a new
 * one only when none is idle, so the list grows only to the largest number of sweeps running at
 * once. Update, Draw and PostDraw each walk the whole list in order, and inactive controllers do
 * nothing in those calls.
 */
using System.Collections.Generic;
using FendeMex.HeroInfo;
using FendeMex.Game;
using FendeMex.Game.EnemyAttacks;
using FendeMex.Game.PlayerProjectileSystem;
using FendeMex.Game.Camera;
using FendeMex.Game.GameBoat;

using FendeMex.Weapons;
using FendeMex.Boats;



using SEngine;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;



namespace FendeMex.Game.HeroSpecials.SweepAttack
{
    class SweepAttackManager
    {

        static List<SweepAttackController> sweepattackcontrollers;

        public SweepAttackManager()
        {
            // The first construction creates the list; later constructions keep the controllers
            // for reuse but stop any that are still running.
            if (sweepattackcontrollers == null)
            {
                sweepattackcontrollers = new List<SweepAttackController>();
            }
            else
            {
                for (int i = 0; i < sweepattackcontrollers.Count; i++)
                {
                    sweepattackcontrollers[i].Deactivate();
                }
            }
        }


        public void ActivateNewAttack(HEROSKILL skill,int PowerLevel,RevisedCameraManager revisedcameramanager)
        {
            bool HasStackedOnSame = false;
            // Only the first idle controller is activated: for [active, idle, idle] the first call
            // returns false, the second activates and returns true, and the third is skipped
            // because the flag is already set.
            for (int i=0;i<sweepattackcontrollers.Count; i++)
            {
                    if(HasStackedOnSame==false)
                    {
                    HasStackedOnSame= sweepattackcontrollers[i].TryToActivate(skill, PowerLevel, revisedcameramanager);
                    }
            }
            if (HasStackedOnSame == false)
            {
                // Construction activates the new controller straight away, because its Active
                // field starts false.
                sweepattackcontrollers.Add(new SweepAttackController(skill, PowerLevel, revisedcameramanager));
            }
        }

       

        public void UpdateSweepAttackManager(float DeltaTime, Player player, ProjectileManager projectilemanager, EnemyAttackManager enemyattackmanager, ingame_BoatManager ingameboatmanager, RevisedCameraManager revisedcameramanager)
        {
            for (int i=0;i<sweepattackcontrollers.Count; i++)
            {
                sweepattackcontrollers[i].UpdateSweepAttackController(DeltaTime, projectilemanager, enemyattackmanager, ingameboatmanager, revisedcameramanager);
            }


            
        }

        public void DrawSweepAttackManager(SpriteBatch pointspritebatch)
        {
            for (int i = 0; i < sweepattackcontrollers.Count; i++)
            {
                sweepattackcontrollers[i].DrawSweepAttackController(pointspritebatch);
            }
        }


        /// <summary>
        /// The second pass lets controllers whose objects draw with PostDraw appear after the main
        /// draw.
        /// </summary>
        public void PostDrawSweepAttackManager(SpriteBatch pointspritebatch)
        {
            for (int i = 0; i < sweepattackcontrollers.Count; i++)
            {
                sweepattackcontrollers[i].PostDrawSweepAttackController(pointspritebatch);
            }
        }




    }
}
