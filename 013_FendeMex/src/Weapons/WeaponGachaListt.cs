/*
 * Draws weapons for the premium gacha. Four tiered pools (ultra rare, very rare, rare and normal)
 * are built once, on first use. getWeaponForPremiumGacha rolls a tier against cumulative cutoffs
 * from HeroInfo.HeroGachaList, never going below the requested floor. It then takes a uniform pick
 * from that tier's pool and hands the tier it drew back to the caller through a ref parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Gashapon;
using BlackHandGachaGenerator = FendeMex.Gashapon.BlackHandGachaGenerator;

namespace FendeMex.Weapons
{
    class WeaponGachaListt
    {

        /// <summary>
        /// CreateWeapons tests this list for null to decide whether the pools still need building.
        /// </summary>
        internal static List<WeaponGachaPair> AllWeaponsInPremiumGacha;
        /// <summary>
        /// Ten weapons, each equally likely once this tier is drawn, because the 20 stored with
        /// each is not read when picking.
        /// </summary>
        internal static List<WeaponGachaPair> UltraRareWeaopnsThatCanBeFoundInTheBlackHandGacha;
        internal static List<WeaponGachaPair> VeryRareWeaopnsThatCanBeFoundInTheBlackHandGacha;
        internal static List<WeaponGachaPair> RareWeaopnsThatCanBeFoundInTheBlackHandGacha;
        internal static List<WeaponGachaPair> NormalWeaponThatCanBeFoundInTheBlackHandGacha;

        /// <summary>
        /// Builds the pools only while AllWeaponsInPremiumGacha is null, so repeated calls (one per
        /// draw) leave the existing lists as they are.
        /// </summary>
        internal static void CreateWeapons()
        {
            if (AllWeaponsInPremiumGacha == null)
            {
                AllWeaponsInPremiumGacha = new List<WeaponGachaPair>();
                UltraRareWeaopnsThatCanBeFoundInTheBlackHandGacha = new List<WeaponGachaPair>();

                UltraRareWeaopnsThatCanBeFoundInTheBlackHandGacha.Add(new WeaponGachaPair(Weapon.CrossGoldBow,20));
                UltraRareWeaopnsThatCanBeFoundInTheBlackHandGacha.Add(new WeaponGachaPair(Weapon.FrostShield,20));

                UltraRareWeaopnsThatCanBeFoundInTheBlackHandGacha.Add(new WeaponGachaPair(Weapon.Gacha_SunstoneHammer, 20));
                UltraRareWeaopnsThatCanBeFoundInTheBlackHandGacha.Add(new WeaponGachaPair(Weapon.EV_GreenHammer, 20));
                UltraRareWeaopnsThatCanBeFoundInTheBlackHandGacha.Add(new WeaponGachaPair(Weapon.EV_ForkSpear, 20));
                UltraRareWeaopnsThatCanBeFoundInTheBlackHandGacha.Add(new WeaponGachaPair(Weapon.Gacha_WindRazor, 20));
                UltraRareWeaopnsThatCanBeFoundInTheBlackHandGacha.Add(new WeaponGachaPair(Weapon.Gacha_ObsidianReaver, 20));
                UltraRareWeaopnsThatCanBeFoundInTheBlackHandGacha.Add(new WeaponGachaPair(Weapon.Gacha_GoldenLance, 20));
                UltraRareWeaopnsThatCanBeFoundInTheBlackHandGacha.Add(new WeaponGachaPair(Weapon.Gacha_AmethystBlade, 20));
                UltraRareWeaopnsThatCanBeFoundInTheBlackHandGacha.Add(new WeaponGachaPair(Weapon.Gacha_Thorns, 20));

                // Five very rare weapons, a one-in-five chance each within the tier.
                VeryRareWeaopnsThatCanBeFoundInTheBlackHandGacha = new List<WeaponGachaPair>();
                VeryRareWeaopnsThatCanBeFoundInTheBlackHandGacha.Add(new WeaponGachaPair(Weapon.ArrowSword, 20));
                VeryRareWeaopnsThatCanBeFoundInTheBlackHandGacha.Add(new WeaponGachaPair(Weapon.TornadoAxe, 20));
                VeryRareWeaopnsThatCanBeFoundInTheBlackHandGacha.Add(new WeaponGachaPair(Weapon.Scimitar, 20));
                VeryRareWeaopnsThatCanBeFoundInTheBlackHandGacha.Add(new WeaponGachaPair(Weapon.BlueMace, 20));
                VeryRareWeaopnsThatCanBeFoundInTheBlackHandGacha.Add(new WeaponGachaPair(Weapon.SilverBow, 20));
                

                // Three rare weapons, a one-in-three chance each within the tier.
                RareWeaopnsThatCanBeFoundInTheBlackHandGacha = new List<WeaponGachaPair>();
                RareWeaopnsThatCanBeFoundInTheBlackHandGacha.Add(new WeaponGachaPair(Weapon.BattleAxe, 20));
                RareWeaopnsThatCanBeFoundInTheBlackHandGacha.Add(new WeaponGachaPair(Weapon.Atgeir, 20));
                RareWeaopnsThatCanBeFoundInTheBlackHandGacha.Add(new WeaponGachaPair(Weapon.DragonBow, 20));

                NormalWeaponThatCanBeFoundInTheBlackHandGacha = new List<WeaponGachaPair>();
                // The normal pool holds only Zweihander, so every normal-tier draw returns it.
                NormalWeaponThatCanBeFoundInTheBlackHandGacha.Add(new WeaponGachaPair(Weapon.Zweihander, 20));
            }
        }

        /// <summary>
        /// Returns a weapon and sets raritytype to the tier it came from.
        /// ForceThisRarityDropTypeOrBetter sets the lowest tier allowed, and with
        /// ForceToJustThisRarity true the draw stays in exactly that tier. If none of the four
        /// branches matches, the result stays Weapon.None and raritytype is left as passed in.
        /// </summary>
        internal static Weapon getWeaponForPremiumGacha(BlackHandGachaGenerator.RarityDropType ForceThisRarityDropTypeOrBetter, ref BlackHandGachaGenerator.RarityDropType raritytype, bool ForceToJustThisRarity = false)
        {
            // Builds the pools on first use, so callers need no separate setup call.
            CreateWeapons();

            Weapon returnval = Weapon.None;

            if (ForceThisRarityDropTypeOrBetter == BlackHandGachaGenerator.RarityDropType.Normal)
            {
                if (ForceToJustThisRarity)
                {
                    returnval = getNormalweapon();
                    raritytype = BlackHandGachaGenerator.RarityDropType.Normal;
                }
                else
                {
                    // val runs from 0 to 99 and is tested against the cutoffs from the best tier
                    // down, so each cutoff is cumulative and they must rise from UltraRare to
                    // VeryRare to Rare. If they were 2, 10 and 30, val 0 to 2 would give ultra
                    // rare, 3 to 10 very rare, 11 to 30 rare and 31 to 99 normal.
                    int val = Game1.Rnd.Next(0, 100);
                    if (val <= HeroInfo.HeroGachaList.UltraRare)
                    {
                        returnval = GetUltraRareWeapon();
                        raritytype = BlackHandGachaGenerator.RarityDropType.UltraRare;
                    }
                    else if (val <= HeroInfo.HeroGachaList.VeryRare)
                    {
                        returnval = GetVeryRareWeapon();
                        raritytype = BlackHandGachaGenerator.RarityDropType.VeryRare;
                    }
                    else if (val <= HeroInfo.HeroGachaList.Rare)
                    {
                        returnval = GetRareWeapon();
                        raritytype = BlackHandGachaGenerator.RarityDropType.Rare;
                    }
                    else{
                        returnval = getNormalweapon();
                        raritytype = BlackHandGachaGenerator.RarityDropType.Normal;
                    }
                }
            }else if (ForceThisRarityDropTypeOrBetter == BlackHandGachaGenerator.RarityDropType.Rare)
            {
                if (ForceToJustThisRarity)
                {
                    returnval = GetRareWeapon();
                     raritytype = BlackHandGachaGenerator.RarityDropType.Rare;
                }
                else
                {
                    // Drawing below the Rare cutoff means val never exceeds it. Normal is
                    // therefore impossible, and anything that is not ultra or very rare becomes
                    // rare.
                    int val = Game1.Rnd.Next(0, HeroInfo.HeroGachaList.Rare);
                    if (val <= HeroInfo.HeroGachaList.UltraRare)
                    {
                        returnval = GetUltraRareWeapon();
                        raritytype = BlackHandGachaGenerator.RarityDropType.UltraRare;
                    }
                    else if (val <= HeroInfo.HeroGachaList.VeryRare)
                    {
                        returnval = GetVeryRareWeapon();
                        raritytype =  BlackHandGachaGenerator.RarityDropType.VeryRare;
                    }
                    else
                    {
                        returnval = GetRareWeapon();
                          raritytype = BlackHandGachaGenerator.RarityDropType.Rare;
                    }
                }
            }else if (ForceThisRarityDropTypeOrBetter == BlackHandGachaGenerator.RarityDropType.VeryRare)
            {
                if (ForceToJustThisRarity)
                {
                    returnval = GetVeryRareWeapon();
                     raritytype = BlackHandGachaGenerator.RarityDropType.VeryRare;
                }
                else
                {
                    // Same idea with the VeryRare cutoff as the bound, so only ultra rare or very
                    // rare can come out.
                    int val = Game1.Rnd.Next(0,  HeroInfo.HeroGachaList.VeryRare);
                    if (val <=  HeroInfo.HeroGachaList.UltraRare)
                    {
                        returnval = GetUltraRareWeapon();
                        raritytype = BlackHandGachaGenerator.RarityDropType.UltraRare;
                    }
                    else
                    {
                        returnval = GetVeryRareWeapon();
                         raritytype = BlackHandGachaGenerator.RarityDropType.VeryRare;
                    }
                }
            }else if (ForceThisRarityDropTypeOrBetter == BlackHandGachaGenerator.RarityDropType.UltraRare)
            {
                // An ultra rare floor has no better tier, so the draw is ultra rare whether or not
                // ForceToJustThisRarity is set.
                returnval = GetUltraRareWeapon();
                raritytype = BlackHandGachaGenerator.RarityDropType.UltraRare;
            }


            return returnval;
        }

        private static Weapon getNormalweapon()
        {
            // Next(0, Count) yields a list index, so every weapon in the pool is equally likely.
            int weapon = Game1.Rnd.Next(0, NormalWeaponThatCanBeFoundInTheBlackHandGacha.Count);
            return NormalWeaponThatCanBeFoundInTheBlackHandGacha[weapon].weapontype;
        }

        private static Weapon GetRareWeapon()
        {
            int weapon = Game1.Rnd.Next(0, RareWeaopnsThatCanBeFoundInTheBlackHandGacha.Count);
            return RareWeaopnsThatCanBeFoundInTheBlackHandGacha[weapon].weapontype;
        }

        private static Weapon GetVeryRareWeapon()
        {
            int weapon = Game1.Rnd.Next(0, VeryRareWeaopnsThatCanBeFoundInTheBlackHandGacha.Count);
            return VeryRareWeaopnsThatCanBeFoundInTheBlackHandGacha[weapon].weapontype;
        }

        private static Weapon GetUltraRareWeapon()
        {
            int weapon = Game1.Rnd.Next(0, UltraRareWeaopnsThatCanBeFoundInTheBlackHandGacha.Count);
            return UltraRareWeaopnsThatCanBeFoundInTheBlackHandGacha[weapon].weapontype;
        }        
    }

    /// <summary>
    /// Pairs a weapon with a rarity number; the pickers above read only weapontype.
    /// </summary>
    class WeaponGachaPair
    {
        public int GachaRarity;
        public Weapon weapontype;

        public WeaponGachaPair(Weapon _weapontype, int _GachaRarity)
        {
            GachaRarity = _GachaRarity;
            weapontype = _weapontype;
        }
    }
}
