/*
 * Keeps a reusable pool of player projectiles for PVP battle shots. The pool holds 128 projectiles
 * at first and grows when every slot is busy. Shots are fired in three ways: at a barricade, wide
 * of a target, or to kill a character. A kill shot records its target in targetsToKill and stores
 * that list index in the projectile, and the per-frame update turns returned indices back into
 * Characters. The two update methods serve barricade and kill battles respectively. Both also
 * advance the shared contrail particle singleton, and Draw renders contrails beneath the live
 * projectiles.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using SEngine;
using FendeMex.BeachBattle.BeachEnvironment;
using FendeMex.BeachBattle.EnvironmentData;
using FendeMex.Game.GameBoat.WaterSplash;
using FendeMex.Game.World.Data;
using FendeMex.TownMenu.RoutePicker;
using FendeMex.Weapons;
using PixelCharacter;
using FendeMex.Game.PlayerProjectileSystem;


namespace FendeMex.BeachBattle.PVPBattleDisplay.ArmyBoatAndBattle
{
    class PVPBattleProjectileManager
    {
        const float POOL_SIZE = 128;
        List<PlayerProjectile> projectilePool;
        /// <summary>
        /// Entries are only ever appended. Projectiles hold indices into this list, so removing or
        /// reordering entries would make hits resolve to the wrong character.
        /// </summary>
        public List<Character> targetsToKill;
        /// <summary>
        /// Slot where the next free-slot search begins, so successive shots cycle through the pool.
        /// </summary>
        int currentIndex = 0;

        public PVPBattleProjectileManager()
        {
            projectilePool = new List<PlayerProjectile>();
            for (int i = 0; i < POOL_SIZE; i++) projectilePool.Add(new PlayerProjectile());
            targetsToKill = new List<Character>();
        }

        /// <summary>
        /// 
        /// Create a new projectile for the weapon type
        /// 
        /// </summary>
        PlayerProjectile CreateProjectile(Vector2 origin, Weapon weaponType)
        {
            // Visits every slot once, starting at currentIndex and wrapping. A slot is free if its
            // projectile is dead or has m_Flag 0. Example: with 128 slots, currentIndex 127, and
            // slot 127 busy but slot 0 free, the search returns slot 0 and leaves currentIndex at
            // 1.
            int projectilePoolCount = projectilePool.Count;

            for (int i = 0; i < projectilePoolCount; i++)
            {
                if (projectilePool[currentIndex].Get_IsDead() || projectilePool[currentIndex].m_Flag == 0)
                {
                    PlayerProjectile projectile = projectilePool[currentIndex];
                    projectile.SetUp_Projectile(weaponType, 20);
                    projectile.vLocation = origin;
                    currentIndex++;
                    currentIndex %= projectilePool.Count;
                    return projectile;
                }
                currentIndex = (currentIndex + 1) % projectilePoolCount;
            }
            //no projectile rejected createa bonus one
            PlayerProjectile newProjectile = new PlayerProjectile();
            newProjectile.SetUp_Projectile(weaponType, 20);
            newProjectile.vLocation = origin;
            projectilePool.Add(newProjectile);
            return newProjectile;
        }

        public void FirePorjectileAtBarricade(Vector2 Origin, Weapon weaponType, Vector2 targetPos)
        {
            PlayerProjectile projectile = CreateProjectile(Origin, weaponType);
            if (projectile != null)
            {
                // The third argument is the target index. The barricade update treats any result
                // other than -1 as a hit, so 0 is used here with no character.
                projectile.AimProjectile(targetPos, Vector2.Zero, 0, null, -1);
            }
        }

        public void UpdateProjectileManager_ForBaricade(float DeltaTime, out bool BarricadeWasHit, out Vector2 HitLocation)
        {
            HitLocation = Vector2.Zero;
            BarricadeWasHit = false;

            for (int i = 0; i < projectilePool.Count; i++)
            {

                if (projectilePool[i].Get_IsDead() || projectilePool[i].m_Flag == 0)
                {
                    continue;
                }

                // Passing true selects the barricade behaviour, whereas the kill update passes
                // false. If several projectiles hit in one frame, HitLocation holds the last one
                // in pool order.
                int TargettedHit = projectilePool[i].UpdatePlayerProjectile(DeltaTime, Vector2.Zero, true);

                if (TargettedHit != -1)
                {
                    BarricadeWasHit = true;
                    HitLocation = projectilePool[i].vLocation;
                }

                PlayerProjectile.CheckProjectileIsNotUnderground_AndKillIt(projectilePool[i]);
            }

            // Contrails are advanced here and in the kill update, so calling both updates in one
            // frame would advance them twice.
            ContrailParticleManager.Singleton().UpdateContrailParticleManager(DeltaTime); //update particles
        }

        public void FireProjectileToMiss(Vector2 Origin, Weapon weaponType, Vector2 targetPos)
        {
            PlayerProjectile projectile = CreateProjectile(Origin, weaponType);
            if (projectile != null)
            {
                // A target index of -1 is the value both updates treat as no hit, so this shot
                // never reports one.
                projectile.AimProjectile(targetPos, Vector2.Zero, -1, null, -1);
            }
        }

        public void FireProjectileToKill(Vector2 Origin, Weapon weaponType, Character target)
        {
            PlayerProjectile projectile = CreateProjectile(Origin, weaponType);
            if (projectile != null)
            {
                // The index is read before Add, so it equals the target's position in the list.
                // Example: with 3 targets already listed, this target gets index 3.
                int ProjectileArrary = targetsToKill.Count;
                targetsToKill.Add(target);
                Vector2 Offset = target.vLocation;
                // Aims 40 units above the target's location rather than at the location point
                // itself.
                Offset.Y -= 40;
                projectile.AimProjectile(Offset, Vector2.Zero, ProjectileArrary, target, -1);
                projectile.WillKillEnemy = true;
                projectile.Enemy_Target_UID = target.SpecialUseInt;
            }
            else
            {
                throw new Exception("POSSIBLE FUTURE BUG!!!! FIX!");
            }
        }


        public void UpdatePVPBattleProjectileManager(float DeltaTime, out List<Character> deadTargets, bool EveryoneWhoShouldBeKilledHasBeen)
        {
            // A fresh list is made each call and stays empty when nothing was hit.
            deadTargets = new List<Character>(); //empty list set up ata cost for lines, but should be ok as long as it is garbaged


            for (int i = 0; i < projectilePool.Count; i++)
            {

                if (projectilePool[i].Get_IsDead() || projectilePool[i].m_Flag == 0)
                {
                    continue;
                }

                int TargettedHit = projectilePool[i].UpdatePlayerProjectile(DeltaTime, Vector2.Zero, false);

                // Once the caller reports that everyone has been killed, hits are no longer turned
                // into dead targets, but the projectiles keep flying and being drawn.
                if (TargettedHit != -1 && !EveryoneWhoShouldBeKilledHasBeen)
                {
                    deadTargets.Add(targetsToKill[TargettedHit]);
                }

                PlayerProjectile.CheckProjectileIsNotUnderground_AndKillIt(projectilePool[i]);
            }

            ContrailParticleManager.Singleton().UpdateContrailParticleManager(DeltaTime); //update particles
        }

        public void DrawPVPBattleProjectileManager(SpriteBatch pointspritebatch)
        {
            // Contrails are drawn first so the projectiles appear on top of them.
            ContrailParticleManager.Singleton().DrawContrailParticleManager(pointspritebatch); //draw contrails for arrows

            for (int i = 0; i < projectilePool.Count; i++)
            {

                if (projectilePool[i].Get_IsDead() || projectilePool[i].m_Flag == 0)
                {
                    continue;
                }

                projectilePool[i].DrawPlayerProjectile(pointspritebatch, Vector2.Zero);
            }
        }
    }
}
