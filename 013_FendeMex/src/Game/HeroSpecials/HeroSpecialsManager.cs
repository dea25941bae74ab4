/*
 * Hero skills are queued through a static call and drained at the start of the next update.
 * Lightning goes to the positional attack manager and every other skill goes to the sweep attack
 * manager. After that, a pending teleport blocks the game and counts toward its delay, and then
 * both attack managers update. The queue and the teleport flags are static, so a new manager
 * resets them for every caller.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.HeroInfo;
using FendeMex.Game.Camera;
using FendeMex.Game.EnemyAttacks;
using FendeMex.Game.GameBoat;
using FendeMex.Game.PlayerProjectileSystem;
using FendeMex.Game.HeroSpecials.SweepAttack;
using FendeMex.Game.HeroSpecials.PositionalAttack;

namespace FendeMex.Game.HeroSpecials
{
    /// <summary>
    /// Hero skills fired from the row bar are queued here and started on the next update, each
    /// by the attack manager that draws it. A pending teleport freezes the game for a moment and
    /// then asks the game to jump to the next town.
    /// </summary>
    class HeroSpecialsManager
    {
        /// <summary>
        /// The teleport flags are set and read outside this class; this class only moves Waiting on
        /// to Now after the delay.
        /// </summary>
        internal static bool WaitingToTeleportToNextTown;
        internal static bool TeleportToNextTownNow;
        static List<HeroSkillQueuePair> skillqueue = new List<HeroSkillQueuePair>();

        const float TeleportDelay = 1f;

        public bool BlockGame;
        float teleporttimer;
        SweepAttackManager sweepattackmanager;
        PositionalAttackManager positionalattackmanager;

        public HeroSpecialsManager()
        {
            WaitingToTeleportToNextTown = false;
            TeleportToNextTownNow = false;
            skillqueue.Clear();
            sweepattackmanager = new SweepAttackManager();
            positionalattackmanager = new PositionalAttackManager();
        }

        /// <summary>
        /// Static, so any code can queue a skill without holding the manager. The skill starts on
        /// the next update, not at once.
        /// </summary>
        internal static void ActivateNewHeroSkill(HEROSKILL heroskill, int HeroLevel)
        {
            skillqueue.Add(new HeroSkillQueuePair(heroskill, HeroLevel));
        }

        public void UpdateHeroSpecialsManager(Player player, float DeltaTime, ProjectileManager projectilemanager, EnemyAttackManager enemyattackmanager, ingame_BoatManager ingameboatmanager, RevisedCameraManager revisedcameramanager)
        {
            // Draining the queue before the attack updates means a skill queued this frame is
            // already active in this frame's attack update.
            for (int i = 0; i < skillqueue.Count; i++)
            {
                if (skillqueue[i].heroskill == HEROSKILL.LightningSpecialAttack_LB)
                    positionalattackmanager.ActivateNewAttack(skillqueue[i].heroskill, skillqueue[i].HeroLevel, revisedcameramanager);
                else
                    sweepattackmanager.ActivateNewAttack(skillqueue[i].heroskill, skillqueue[i].HeroLevel, revisedcameramanager);
            }
            skillqueue.Clear();

            // Recomputed every update, so the game is blocked only while a teleport is pending.
            BlockGame = false;
            if (WaitingToTeleportToNextTown)
            {
                BlockGame = true;
                teleporttimer += DeltaTime;
                // Example: at 60 updates a second the timer passes the one-second delay after
                // about 61 updates. Now is then raised and the timer is back at zero for the next
                // teleport.
                if (teleporttimer > TeleportDelay)
                {
                    teleporttimer = 0;
                    WaitingToTeleportToNextTown = false;
                    TeleportToNextTownNow = true;
                }
            }

            sweepattackmanager.UpdateSweepAttackManager(DeltaTime, player, projectilemanager, enemyattackmanager, ingameboatmanager, revisedcameramanager);
            positionalattackmanager.UpdatePositionalAttackManager(DeltaTime, player, projectilemanager, enemyattackmanager, ingameboatmanager, revisedcameramanager);
        }

        /// <summary>
        /// Sweep attacks draw in two passes, one before and one after, so parts of them can sit
        /// behind and in front of other layers.
        /// </summary>
        public void PreDrawHeroSpecialsManager(SpriteBatch pointspritebatch)
        {
            sweepattackmanager.DrawSweepAttackManager(pointspritebatch);
        }

        public void PostDrawHeroSpecialsManager(SpriteBatch pointspritebatch)
        {
            sweepattackmanager.PostDrawSweepAttackManager(pointspritebatch);
        }

        public void DrawHeroSpecialsManager(SpriteBatch pointspritebatch)
        {
            positionalattackmanager.DrawPositionalAttackManager();
        }
    }
}
