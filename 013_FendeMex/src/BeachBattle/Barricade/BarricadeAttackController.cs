/*
 * Runs the vikings' attack on the barricade. StartBarricadeAttackController lists every viking
 * once and picks the weapons. UpdateBarricadeAttackController is then called each frame: it
 * advances the projectiles and fires shots through FireNow, either on a random 0.3 to 0.6 second
 * countdown or, in tap mode, when the caller reports a tap. Each shot removes one random viking
 * from VikingsLeftToFire. The update reports AllAttacksComplete when a hit lands after the last
 * shot, when the last shot is a miss, or 3 seconds after the last viking fired.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.BeachBattle.BarricadeTargetGame;
using FendeMex.BeachBattle.PVPBattleDisplay.ArmyBoatAndBattle;
using FendeMex.Weapons;

namespace FendeMex.BeachBattle.Barricade
{
    class BarricadeAttackController
    {
        PVPBattleProjectileManager projectileManager;
        /// <summary>
        /// Indices into the run-and-jump controller list for vikings that have not fired yet.
        /// FireNow removes one index per shot, and an empty list drives the completion checks in
        /// the update.
        /// </summary>
        List<int> VikingsLeftToFire;
        /// <summary>
        /// Weapons a shot may use. StartBarricadeAttackController never leaves it empty, because
        /// FireNow indexes it at random.
        /// </summary>
        List<Weapon> weaponSelectionList;

        bool AttacksAreActive;
        float AttackTimer;
        /// <summary>
        /// Set when a miss removes the last viking. The next update reports completion once and
        /// then clears it.
        /// </summary>
        bool ForceEndDueToMiss_onTheLastViking;
        /// <summary>
        /// Set when a shot that is not a miss removes the last viking. It stops FireNow from
        /// refilling the viking list.
        /// </summary>
        bool AllFired;

        /// <summary>
        /// Must run before any update, since it creates the projectile manager and fills
        /// VikingsLeftToFire with one index per controller; for example, three controllers give 0,
        /// 1 and 2.
        /// </summary>
        public void StartBarricadeAttackController(List<CharacterRunThenJumpController> runAndJumpControllers, Player player)
        {
            HasExecutedHackTimer = false;
            AllFired = false;
            projectileManager = new PVPBattleProjectileManager();

            VikingsLeftToFire = new List<int>();
            for (int i = 0; i < runAndJumpControllers.Count; i++)
            {
                VikingsLeftToFire.Add(i);
            }

            weaponSelectionList = new List<Weapon>();

            if (GameFlags.IsValentines)
            {
                weaponSelectionList.Add(Weapon.EV_Roses);
                weaponSelectionList.Add(Weapon.PET_Heart);
            }
            else
            {
                // Equipped slots whose X is -1 or less are skipped, and the rest are cast to
                // Weapon.
                for (int i = 0; i < player.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes.Count; i++)
                {
                    if (player.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[i].X > -1)
                        weaponSelectionList.Add((Weapon)player.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[i].X);
                }
            }

            // at least 1 weapon

            if (weaponSelectionList.Count == 0)
                weaponSelectionList.Add(Weapon.BattleAxe);

            AttacksAreActive = true;

            //This is a part of the animation, so leave it here

            AttackTimer = 1f;
        }


        /// <summary>
        /// Picks the gap before the next timed shot as 300 to 599 milliseconds converted to
        /// seconds; for example, 450 becomes 0.45.
        /// </summary>
        void SetAttackTimer()
        {
            AttackTimer = Game1.Rnd.Next(300, 600);
            AttackTimer *= 0.001f;
        }

        bool HasExecutedHackTimer;
        float HackTimer;
        /// <summary>
        /// Called every frame. Completion can come from three paths: a barricade hit once no
        /// vikings are left, a forced end after a missed last shot, or a 3 second fallback after
        /// every viking has fired.
        /// </summary>
        public void UpdateBarricadeAttackController(float DeltaTime, List<CharacterRunThenJumpController> runAndJumpControllers,
            out bool BarricadeWasHit, out Vector2 HitLocation, out bool AllAttacksComplete, bool FiredAtBarricade, bool Miss)
        {
            AllAttacksComplete = false;
            HitLocation = Vector2.Zero;
            BarricadeWasHit = false;

            if (projectileManager != null)
            {
                projectileManager.UpdateProjectileManager_ForBaricade(DeltaTime, out BarricadeWasHit, out HitLocation);

                if (BarricadeWasHit == true && VikingsLeftToFire.Count == 0)
                {
                    AllAttacksComplete = true;
                    HasExecutedHackTimer = true;
                }

            }

            if (ForceEndDueToMiss_onTheLastViking == true)
            {
                ForceEndDueToMiss_onTheLastViking = false;
                AllAttacksComplete = true;
                HasExecutedHackTimer = true;
            }


            // Fallback so the phase still ends when no final hit is reported. HasExecutedHackTimer
            // stops it from completing a second time.
            if (VikingsLeftToFire.Count == 0)
            {
                if (HasExecutedHackTimer == false)
                {
                    HackTimer += DeltaTime;

                    if (HackTimer > 3f)
                    {
                        HasExecutedHackTimer = true;
                        AllAttacksComplete = true;
                    }
                }
            }



            // In tap mode each shot is triggered by the caller's FiredAtBarricade flag, and Miss
            // is passed through. Otherwise shots come from the countdown and are never misses.
            if (FlagSettings.UsenewTapBarricadeMode)
            {
                if (FiredAtBarricade)
                {
                    FireNow(runAndJumpControllers, Miss);
                }
            }
            else
            {

                if (AttacksAreActive && VikingsLeftToFire.Count > 0)
                {
                    if (AttackTimer > 0 && VikingsLeftToFire.Count > 0)
                    {
                        AttackTimer -= DeltaTime;

                        if (AttackTimer <= 0)
                        {
                            FireNow(runAndJumpControllers, false);

                        }

                    }

                }
            }




        }

        /// <summary>
        /// Fires one random viking that has not fired yet and removes it from the list. On a miss
        /// the viking is still removed, but no projectile is launched.
        /// </summary>
        void FireNow(List<CharacterRunThenJumpController> runAndJumpControllers, bool Miss)
        {
            // Refills the list with every viking when it is empty and the round has not ended
            // through a miss or through all vikings firing.
            if (VikingsLeftToFire == null || (VikingsLeftToFire.Count == 0 && ForceEndDueToMiss_onTheLastViking == false && AllFired == false))
            {
                VikingsLeftToFire = new List<int>();
                for (int i = 0; i < runAndJumpControllers.Count; i++)
                {
                    VikingsLeftToFire.Add(i);
                }
            }


            if (VikingsLeftToFire.Count == 0)
                return;

            int RandomFromList = Game1.Rnd.Next(0, VikingsLeftToFire.Count);

            //random attack at some point


            SetAttackTimer();

            if (Miss == false)
            {
                Vector2 HitPoint;

                if (FlagSettings.UsenewTapBarricadeMode)
                {
                    HitPoint = TargetRenderableObject.LastTappedTarget;
                }
                else
                {
                    // Timed mode aims at the barricade's x at a random height from -200 to -51.
                    HitPoint = new Vector2(BarricadeObject.Xpos, Game1.Rnd.Next(-200, -50));
                }


                // The projectile starts at the chosen viking's location and uses a random weapon
                // from weaponSelectionList.
                projectileManager.FirePorjectileAtBarricade(runAndJumpControllers[VikingsLeftToFire[RandomFromList]]._charcter_ref.vLocation,
                    weaponSelectionList[Game1.Rnd.Next(0, weaponSelectionList.Count)], HitPoint);

            }

            VikingsLeftToFire.RemoveAt(RandomFromList);

            if ((Miss))
            {
                if (VikingsLeftToFire.Count == 0)
                {
                    //if people are missing, end the game at this point

                    ForceEndDueToMiss_onTheLastViking = true;
                }
            }
            else
            {

                if (VikingsLeftToFire.Count == 0)
                {
                    AllFired = true;
                }


            }
        }





        /// <summary>
        /// Draws nothing until StartBarricadeAttackController has created the projectile manager.
        /// </summary>
        public void DrawBarricadeAttackController(SpriteBatch pointspritebatch)
        {
            if (projectileManager != null)
            {
                projectileManager.DrawPVPBattleProjectileManager(pointspritebatch);
            }
        }



    }
}
