/*
 * Queue of projectile launches waiting to fire, kept in a static list that is reused across
 * rounds. An entry whose type is None is a free slot. LaunchEnemyProjectile fills a free slot or
 * appends a new entry, and CurrentArrayIndex points at the entry to fire next. ConfirmShot clears
 * that entry and moves the pointer to the first entry still waiting, and ResetLauncher frees every
 * entry at once.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Particles;
using System;
using System.Collections.Generic;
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
    class EnemyProjectileLauncher
    {
        //-- THIS QUEUE IS TO LAUANCH PROJECTILES ON A STAGGERED DELLAY
        internal static List<ProjectileDataPair> projectiledatapairs;
        /// <summary>
        /// Kept equal to the number of entries whose type is not None. LaunchEnemyProjectile uses
        /// it to decide whether to append or reuse a slot.
        /// </summary>
        static internal int NumberOfProjectilesWaitingToLaunched = 0;
        /// <summary>
        /// -1 means nothing is waiting. Otherwise it is an index into projectiledatapairs.
        /// </summary>
        public static int CurrentArrayIndex;

        /// <summary>
        /// Frees every entry but keeps the list for reuse; CurrentArrayIndex is set to -1.
        /// </summary>
        internal static void ResetLauncher()
        {
            NumberOfProjectilesWaitingToLaunched = 0;
            CurrentArrayIndex = -1;

            if (projectiledatapairs != null)
            {
                for (int i = 0; i < projectiledatapairs.Count; i++)
                {
                    projectiledatapairs[i].projectiletype = EnemyProjectileType.None;
                }
            }
        }

        internal static void LaunchEnemyProjectile(EnemyProjectileType enemyprojectiletype, Vector2 Origin, bool IsFiredFromSpecificLocation, int TargettedEnemy =-1)
        {
            if (projectiledatapairs == null)
            {
                projectiledatapairs = new List<ProjectileDataPair>();
            }

            // Appends only when every existing entry is occupied. For example, 3 entries with 3
            // waiting appends a fourth, while 3 entries with 1 waiting falls through to reuse a
            // free slot.
            if (projectiledatapairs.Count < (NumberOfProjectilesWaitingToLaunched + 1))
            {
                ProjectileDataPair projdatapair = new ProjectileDataPair();
                projdatapair.SetProjectileDataPair(enemyprojectiletype, Origin, IsFiredFromSpecificLocation, TargettedEnemy);
                projectiledatapairs.Add(projdatapair);
                NumberOfProjectilesWaitingToLaunched++;

                if(CurrentArrayIndex == -1)
                {
                    CurrentArrayIndex = 0;
                }
            }

            else
            {
                // Only the first free slot found is filled. The pointer moves to it only when
                // nothing else was waiting.
                bool hasFoundOpenSpot = false;

                for (int i = 0; i < projectiledatapairs.Count; i++)
                {
                    if (hasFoundOpenSpot == false)
                    {
                        if (projectiledatapairs[i].projectiletype == EnemyProjectileType.None)
                        {
                            projectiledatapairs[i].SetProjectileDataPair(enemyprojectiletype, Origin, IsFiredFromSpecificLocation, TargettedEnemy);
                            NumberOfProjectilesWaitingToLaunched++;
                            hasFoundOpenSpot = true;

                            if (CurrentArrayIndex == -1)
                            {
                                CurrentArrayIndex = i;
                            }
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Needs a valid CurrentArrayIndex. With -1, meaning nothing is waiting, the list indexing
        /// throws.
        /// </summary>
        internal static void ConfirmShot()
        {
            //DISABLE CurrentArrayIndex
            projectiledatapairs[CurrentArrayIndex].projectiletype = EnemyProjectileType.None;
            NumberOfProjectilesWaitingToLaunched--;

            //NOW FIND NEXT 
            if(NumberOfProjectilesWaitingToLaunched == 0)
            {
                CurrentArrayIndex = -1;
            }
            else
            {
                // The fired entry was already set to None, so the scan cannot pick it again. It
                // takes the lowest-index waiting entry.
                CurrentArrayIndex = -1;

                for (int i = 0; i < projectiledatapairs.Count; i++)
                {
                    if (CurrentArrayIndex == -1)
                    {
                        if (projectiledatapairs[i].projectiletype != EnemyProjectileType.None )
                        {
                            CurrentArrayIndex = i;
                        }
                    }
                }
            }
        }
    }
}
