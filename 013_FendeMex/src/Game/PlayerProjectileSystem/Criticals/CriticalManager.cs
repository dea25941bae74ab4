/*
 * Works out the damage of each player hit on a projectile, rolling for critical hits and applying
 * hero special bonuses, and sends every result to a shared display handler that shows damage
 * numbers. SetUp must run before the other methods, because it creates the static display handler
 * on first use and reads the crit chance and base damage from the boat army's primary unit. The
 * hit method scales damage through the static getDamage table, and the update and draw methods
 * only forward to the handler. When the rounding flag is set, damage values are scaled down by a
 * tenth and the displayed number is multiplied back by ten.
 */
using System;
using System.Linq;
using FendeMex;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace FendeMex.Game.PlayerProjectileSystem.Criticals
{
    class CriticalManager
    {
        /// <summary>
        /// Static, so one handler is shared by every instance; Update and Draw depend on some
        /// instance having run SetUp first.
        /// </summary>
        static internal CriticalDisplayHandler criticaldisplayhandler;
        private float CriticalChance;
        private float Damage;

        /// <summary>
        /// Fractions of the crit chance: a roll below chance times PerfectCritical is perfect, and
        /// a roll below chance times GreatCritical is great.
        /// </summary>
        private float PerfectCritical;
        private float GreatCritical;
        
        public void SetUp(Player player)
        {
            PerfectCritical = 0.2f;
            GreatCritical = .5f;

            if (criticaldisplayhandler == null)
            {
                criticaldisplayhandler = new CriticalDisplayHandler();
           
            }

            CriticalChance = player.playerarmy.armyinBoat.PrimaryUnit.Critical;
            if (FlagSettings.UseNewRoundingForAttackUnits)
            {
                // With the flag set, a Critical of 45 becomes (int)4.5 = 4, so crits happen on
                // rolls 0 to 3.
                CriticalChance = (int)(CriticalChance * .1f);
            }

            Damage = player.playerarmy.armyinBoat.PrimaryUnit.AttackDmg;
        }

        public float PlayerHitsProjectile_CalculateCritical(float DefaultDamage, Vector2 DamageLocationInWorldSpace, bool IsPet = false, bool IsAttackingVehicle = false)
        {

            // Stored Damage can only grow: a larger non-pet DefaultDamage replaces it and a
            // smaller one is ignored, so it holds the highest base seen since SetUp.
            if ((DefaultDamage != Damage) && (IsPet == false))
            {
                if (Damage > DefaultDamage)
                {
                }
                else
                {
                    Damage = DefaultDamage;
                }
            }


            float newdamage = Damage;
            if (IsPet)
            {
                newdamage = DefaultDamage;
            }


            // Rolled before the special check so the crit bands below use one value from 0 to 99.
            int CriticalRand = Game1.Rnd.Next(0,100);
            CriticalType ThisCritical = CriticalType.NoCritical;

            if (IsPet == false)
            {

                if (HeroInfo.HeroActiveSpecialsData.PercentChanceOfMassiveDamage > 0)
                {
                    // Rolls from 0 up to and including the percentage trigger the massive hit, and
                    // this check takes priority over normal crits.
                    if (Game1.Rnd.Next(0, 100) <= HeroInfo.HeroActiveSpecialsData.PercentChanceOfMassiveDamage)
                    {
                        ThisCritical = CriticalType.HeroSpecial_MassiveDamage;
                        newdamage = getDamage(DefaultDamage, ThisCritical);
                    }

                }

                if (ThisCritical != CriticalType.HeroSpecial_MassiveDamage)
                {
                    // Example with chance 40: rolls 0 to 7 are perfect (40 × 0.2 = 8), 8 to 19 are
                    // great (40 × 0.5 = 20), and 20 to 39 are medium. Crit damage is built from
                    // DefaultDamage, not from the stored Damage.
                    if (CriticalRand < (int)CriticalChance)
                    {

                        //PerfectCritical = 20%
                        //GreatCritical = 50%



                        if (CriticalRand < ((int)CriticalChance * PerfectCritical))
                        {
                            ThisCritical = CriticalType.PerfectCritical;
                            newdamage = getDamage(DefaultDamage, ThisCritical);
                        }
                        else if (CriticalRand < ((int)CriticalChance * GreatCritical))
                        {
                            ThisCritical = CriticalType.GreatCritical;
                            newdamage = getDamage(DefaultDamage, ThisCritical);
                        }
                        else
                        {
                            ThisCritical = CriticalType.MediumCritical;
                            newdamage = getDamage(DefaultDamage, ThisCritical);
                        }
                    }
                }

                if (IsAttackingVehicle)
                {
                    if (HeroInfo.HeroActiveSpecialsData.PercentageExtraDamageAgainstVehiclesAndBosses > 0)
                    {
                        // Multiplies whatever damage has been reached so far, crits included, but
                        // only tags the hit when no other type was set.
                        newdamage *= HeroInfo.HeroActiveSpecialsData.PercentageExtraDamageAgainstVehiclesAndBosses;

                        if (ThisCritical == CriticalType.NoCritical)
                        {
                            ThisCritical = CriticalType.VehicleMultipler; //don't override specials
                        }
                    }

                }

                if (HeroInfo.HeroActiveSpecialsData.ExtraDamagePerSeat > 0)
                {
                    // A flat amount added after any multipliers.
                    newdamage += HeroInfo.HeroActiveSpecialsData.ExtraDamagePerSeat;

                    if (ThisCritical == CriticalType.NoCritical)
                    {
                        ThisCritical = CriticalType.VehicleMultipler;
                    }
                }
               
                   



                    

                

                // getDamage already scaled crit and massive results, so only untagged or
                // vehicle-tagged damage is scaled here and each result is scaled exactly once. Pet
                // hits skip this block.
                if ((ThisCritical == CriticalType.NoCritical) || (ThisCritical== CriticalType.VehicleMultipler))
                {
                    if (FlagSettings.UseNewRoundingForAttackUnits)
                    {
                        newdamage *= .1f;
                    }
                }
            }


            if (FlagSettings.UseNewRoundingForAttackUnits)
            {
                // Multiplying by ten undoes the scaling for display, so 1.3 is shown as 13.
                CriticalManager.criticaldisplayhandler.AddDamage(DamageLocationInWorldSpace, (int)(newdamage * 10), ThisCritical);
            }
            else
            {
                CriticalManager.criticaldisplayhandler.AddDamage(DamageLocationInWorldSpace, (int)newdamage, ThisCritical);
            }

            

            return newdamage;
        }

        static internal float getDamage(float DefaultDamage, CriticalType citicaltype)
        {

            float newDamage = DefaultDamage;

            switch (citicaltype)
            {
                case CriticalType.HeroSpecial_MassiveDamage:
                    {
                        // Quadruples with a floor of 25 applied before scaling: a default of 5
                        // gives 20, which is raised to 25, or 2.5 when the flag is set.
                        newDamage = Math.Max((newDamage * 4.0f),25);
                        break;
                    }


                case CriticalType.PerfectCritical:
                    newDamage *= 2.0f;
                    break;
                case CriticalType.GreatCritical:
                    newDamage *= 1.6f;
                    break;
                case CriticalType.MediumCritical:
                    newDamage *= 1.3f;
                    break;

               
            }

            // Types without a case, such as NoCritical, keep DefaultDamage unchanged but are still
            // scaled here.
            if (FlagSettings.UseNewRoundingForAttackUnits)
            {
                return newDamage * .1f;
            }
            else
            {
                return newDamage;
            }
        }

       
        public void UpdateCriticalManager(float DeltaTime)
        {

            criticaldisplayhandler.UpdateDisplayHandler(DeltaTime);
        }

        public void DrawCriticalManager(SpriteBatch pointspritebatch)
        {
            criticaldisplayhandler.DrawCriticalDisplayHandler(pointspritebatch);
           
        }
    }
}
