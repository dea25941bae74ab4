/*
 * Looks up fixed per-weapon data: combat strength and gacha rarity, drop lists per town and wave,
 * source rectangles for normal and broken icons, how many battles a weapon lasts, localized names,
 * and repair and sale prices. Strength entries are built lazily into the static weaponstrengths
 * cache on first request and reused afterwards, with the level applied only at read time. Both
 * GetWeaponRarity and getWeaponPower allocate that cache themselves, so either may be called
 * first. Drop queries share one lazily created WeaponDropData instance. Each lookup is a switch on
 * the Weapon value, and an unlisted weapon falls back to that switch's default.
 */
using System.Collections.Generic;
using SEngine.Localization;
using BattleSimulator = FendeMex.BeachBattle.BattleSimulator;
using FendeMex.Gashapon;
using BlackHandGachaGenerator = FendeMex.Gashapon.BlackHandGachaGenerator;
using Microsoft.Xna.Framework;

namespace FendeMex.Weapons
{
    /// <summary>
    /// Holds only static members, so every caller shares the same strength cache and drop data for
    /// the life of the process. A weapon added to the Weapon enum needs a case in each switch
    /// below. Without one it silently gets the defaults: generic strength with Normal rarity, a 1x1
    /// rectangle at the origin, 2 battles, and the untranslated name "dummy".
    /// </summary>
    class WeaponData
    {
        /// <summary>
        /// These three caps and the level count below are static fields, not const. Their current
        /// values can therefore be reassigned at run time by any code in the assembly.
        /// </summary>
        internal static float MaximumShieldStrengthForWeapon = 40f;
        internal static float MaximumDamageStrengthForWeapon = 40f;
        internal static float MaximumAccuracyStrengthForWeapon = 40f;

        /// <summary>
        /// Stored as a float although it counts levels. It holds the same value, 5, that
        /// GetHighestLevelForWeapon returns as an int, but the two are set independently, so
        /// changing one does not change the other.
        /// </summary>
        internal static float MaxNumberOfLevelsForWeaponUpgrades = 5f;


        /// <summary>
        /// Cache indexed by the integer value of a Weapon, created with 51 slots on first use. A
        /// slot stays null until that weapon's strength is first requested, and is then filled once
        /// and never rebuilt. Only the level-independent WeaponStrength is stored here; per-level
        /// values are computed from it on every call.
        /// </summary>
        internal static WeaponStrength[] weaponstrengths;
        /// <summary>
        /// Created on the first drop query by either GetAllWeaponsForSeaBattleThisTown or
        /// GetWeaponDrop, then shared by both.
        /// </summary>
        internal static WeaponDropData weapondropdata;

       /// <summary>
       /// Returns a literal 5 rather than reading MaxNumberOfLevelsForWeaponUpgrades, so the two
       /// must be kept equal by hand if the level count changes.
       /// </summary>
       internal static int GetHighestLevelForWeapon()
        {
           return 5;
        }



        /// <summary>
        /// Reads the rarity from the cached strength entry, filling the cache through
        /// getWeaponPower if this weapon has not been seen yet. For example,
        /// GetWeaponRarity(Weapon.Mace) on a fresh start allocates the array, finds slot Mace
        /// empty, calls getWeaponPower(Mace, 0) to store its entry, and returns Normal. A weapon
        /// with no case in getWeaponPower also returns Normal, from the default entry.
        /// </summary>
        internal static BlackHandGachaGenerator.RarityDropType GetWeaponRarity(Weapon weapon)
        {
            // This check must come before the slot test below, because that test indexes the array
            // and would throw on a null reference if GetWeaponRarity ran before any getWeaponPower
            // call.
            if (weaponstrengths == null)
            {
                weaponstrengths = new WeaponStrength[51];
            }

            // The slot is filled only as a side effect of getWeaponPower. The GenericAttackUnit
            // that call returns is discarded here, so the level passed to it has no effect on the
            // rarity.
            if (weaponstrengths[(int) weapon] == null)
             {
                WeaponData.getWeaponPower(weapon, 0); //set it all up in an array, lol. doesnt matter the level as just want wep rarity
             }

            // After the call above, the slot is non-null for every Weapon value, because the
            // switch in getWeaponPower has a default branch that stores an entry.
            return weaponstrengths[(int)weapon].rarity;
        }


        /// <summary>
        /// Returns the attack unit for a weapon at a given level in two stages. First it ensures
        /// the weapon's base WeaponStrength is in the cache, building it from the table below on
        /// first request. It then asks that entry for its values at LevelOfWeapon. Worked trace:
        /// getWeaponPower(Weapon.BattleAxe, 3) on a fresh start allocates the cache, stores new
        /// WeaponStrength(0, 3, 0, 0, 7, 0, VeryRare) in the BattleAxe slot, and returns
        /// GetWeaponAtLevel(3). A second call with any level skips straight to GetWeaponAtLevel.
        /// </summary>
        internal static BattleSimulator.GenericAttackUnit getWeaponPower(Weapon weapon, int LevelOfWeapon)
        {
            // Repeated here so this method also works when called directly, before GetWeaponRarity
            // has ever run.
            if (weaponstrengths == null)
            {
                weaponstrengths = new WeaponStrength[51];
            }

            // The table is consulted only once per weapon. Editing a value below therefore takes
            // effect only for slots not yet filled in the running process.
            if (weaponstrengths[(int)weapon] == null)
            {
                // Each entry takes six floats and a rarity. Plain shields fill only the first and
                // fourth values: WoodenShield is 1 and 4, FrostShield is 4 and 8. Most plain axes
                // fill only the second and fifth: BattleAxe is 3 and 7, BlackAxe is 5.5 and 10.
                // Blades, spears and bows mix the second, third, fifth and sixth values.
                switch (weapon)
                {
                    case Weapon.WoodenShield:
                        // Within the plain shield rows, both filled values rise together with
                        // rarity: Normal WoodenShield has 1 and 4, Rare MetalShield has 2 and 5,
                        // and UltraRare FrostShield has 4 and 8.
                        weaponstrengths[(int)weapon] = new WeaponStrength(1f, 0f, 0f, 4f, 0f, 0f, BlackHandGachaGenerator.RarityDropType.Normal);
                        break;
                    case Weapon.IronSword:
                        weaponstrengths[(int)weapon] = new WeaponStrength(0f, 1f, 0f, 0f, 3f, 2f, BlackHandGachaGenerator.RarityDropType.Normal);//slightly better than nothing            
                        break;
                    case Weapon.BattleAxe:
                        // Among the Normal, Rare and VeryRare rows, this axe has one of the
                        // largest fifth values, at 7.
                        weaponstrengths[(int)weapon] = new WeaponStrength(0f, 3f, 0f, 0f, 7f, 0f, BlackHandGachaGenerator.RarityDropType.VeryRare);//defeater 
                        break;
                    case Weapon.ShortBow:
                        weaponstrengths[(int)weapon] = new WeaponStrength(0f, 0.5f, 1.5f, 0f, 2f, 3f, BlackHandGachaGenerator.RarityDropType.Normal);
                        break;
                    case Weapon.MetalShield:
                        weaponstrengths[(int)weapon] = new WeaponStrength(2f, 0f, 0f, 5f, 0f, 0f, BlackHandGachaGenerator.RarityDropType.Rare);//better shield
                        break;
                    case Weapon.Mace:
                        weaponstrengths[(int)weapon] = new WeaponStrength(0f, 2f, 0.5f, 0f, 4f, 1f, BlackHandGachaGenerator.RarityDropType.Normal);
                  break;
                    case Weapon.SteelSword:
                        weaponstrengths[(int)weapon] = new WeaponStrength(0f, 1f, 1f, 0f, 4f, 2f, BlackHandGachaGenerator.RarityDropType.Rare);//better blade
                        break;
                    case Weapon.Hammer:
                        weaponstrengths[(int)weapon] = new WeaponStrength(0f, 3f, 0.5f, 0f, 5f, 2f, BlackHandGachaGenerator.RarityDropType.VeryRare);//defeater
                        break;
                 case Weapon.Scimitar:
                        weaponstrengths[(int)weapon] = new WeaponStrength(0f, 1f, 4f, 0f, 1f, 9f, BlackHandGachaGenerator.RarityDropType.UltraRare);
                        break;
                    case Weapon.Spear:
                        weaponstrengths[(int)weapon] = new WeaponStrength(0f, 1f, 1.5f, 0f, 1f, 5f, BlackHandGachaGenerator.RarityDropType.Normal);
                        break;
                    case Weapon.LongBow:
                        weaponstrengths[(int)weapon] = new WeaponStrength(0f, 2f, 2f, 0f, 3f, 4f, BlackHandGachaGenerator.RarityDropType.Rare);
                        break;
                    case Weapon.Dagger:
                        weaponstrengths[(int)weapon] = new WeaponStrength(0f, 0.5f, 1f, 0f, 1f, 4f, BlackHandGachaGenerator.RarityDropType.Normal);
                        break;
                    case Weapon.Zweihander:
                        weaponstrengths[(int)weapon] = new WeaponStrength(0f, 2f, 1f, 0f, 4f, 3f, BlackHandGachaGenerator.RarityDropType.VeryRare);//defeater
                        break;

                    case Weapon.LeafSpear:
                        weaponstrengths[(int)weapon] = new WeaponStrength(0f, 1f, 5f, 0f, 2f, 10f, BlackHandGachaGenerator.RarityDropType.UltraRare);
                        break;
                    case Weapon.Glaive:
                        weaponstrengths[(int)weapon] = new WeaponStrength(0f, 1f, 2f, 0f, 1f, 6f, BlackHandGachaGenerator.RarityDropType.Rare);
                        break;
                    case Weapon.Atgeir:
                        weaponstrengths[(int)weapon] = new WeaponStrength(0f, 1f, 3f, 0f, 1f, 7f, BlackHandGachaGenerator.RarityDropType.VeryRare);
                        break;
                    case Weapon.BlackAxe:
                        // BlackAxe has the highest fifth value among the plain axes, at 10. In
                        // this family, both filled values step up with rarity: PurpleAxe has 1.5
                        // and 5, Skeggox 2.5 and 6, ButterflyAxe 4 and 8, TornadoAxe 4.5 and 9.
                        weaponstrengths[(int)weapon] = new WeaponStrength(0f, 5.5f, 0f, 0f, 10f, 0f, BlackHandGachaGenerator.RarityDropType.UltraRare);//defeater
                        break;
                    case Weapon.Skeggox://dwarven axe
                        weaponstrengths[(int)weapon] = new WeaponStrength(0f, 2.5f, 0f, 0f, 6f, 0f, BlackHandGachaGenerator.RarityDropType.Rare);
                        break;              
                    case Weapon.PurpleAxe:
                        weaponstrengths[(int)weapon] = new WeaponStrength(0f, 1.5f, 0f, 0f, 5f, 0f, BlackHandGachaGenerator.RarityDropType.Normal);        
                        break;
                    case Weapon.ButterflyAxe:
                        weaponstrengths[(int)weapon] = new WeaponStrength(0f, 4f, 0f, 0f, 8f, 0f, BlackHandGachaGenerator.RarityDropType.VeryRare);//defeater
                        break;
                    case Weapon.TornadoAxe:
                        weaponstrengths[(int)weapon] = new WeaponStrength(0f, 4.5f, 0f, 0f, 9f, 0f, BlackHandGachaGenerator.RarityDropType.UltraRare);
                        break;
                    case Weapon.ArrowSword:
                        weaponstrengths[(int)weapon] = new WeaponStrength(0f, 2f, 1.5f, 0f, 4f, 4f, BlackHandGachaGenerator.RarityDropType.VeryRare);
                        break;
                    case Weapon.SquareHiltSword:
                        weaponstrengths[(int)weapon] = new WeaponStrength(0f, 2f, 0f, 0f, 3f, 3f, BlackHandGachaGenerator.RarityDropType.Normal);
                        break;
                    case Weapon.BlackWhiteSword:
                        weaponstrengths[(int)weapon] = new WeaponStrength(0f, 3f, 2f, 0f, 5f, 4f, BlackHandGachaGenerator.RarityDropType.UltraRare);
                        break;
                    case Weapon.SilverBow:
                        weaponstrengths[(int)weapon] = new WeaponStrength(0f, 2f, 3f, 0f, 3f, 5f, BlackHandGachaGenerator.RarityDropType.UltraRare);
                    break;
                    case Weapon.WoodenBow:
                        weaponstrengths[(int)weapon] = new WeaponStrength(0f, 1f, 2f, 0f, 2f, 4f, BlackHandGachaGenerator.RarityDropType.Normal);
                        break;
                    case Weapon.DragonBow:
                        weaponstrengths[(int)weapon] = new WeaponStrength(0f, 1f, 2.5f, 0f, 2f, 5f, BlackHandGachaGenerator.RarityDropType.VeryRare);//defeater
                        break;
                  case Weapon.CrossGoldBow:
                        weaponstrengths[(int)weapon] = new WeaponStrength(0f, 2f, 3.5f, 0f, 3f, 6f, BlackHandGachaGenerator.RarityDropType.UltraRare);
                        break;
                    case Weapon.RedShield:
                        weaponstrengths[(int)weapon] = new WeaponStrength(2.5f, 0f, 0f, 6f, 0f, 0f, BlackHandGachaGenerator.RarityDropType.VeryRare);
                        break;
                    case Weapon.FrostShield:
                        weaponstrengths[(int)weapon] = new WeaponStrength(4f, 0f, 0f, 8f, 0f, 0f, BlackHandGachaGenerator.RarityDropType.UltraRare);
                        break;
                    case Weapon.KiteShield:
                        weaponstrengths[(int)weapon] = new WeaponStrength(3f, 0f, 0f, 7f, 0f, 0f, BlackHandGachaGenerator.RarityDropType.UltraRare);
                        break;
                    case Weapon.BlueMace:
                        weaponstrengths[(int)weapon] = new WeaponStrength(0f, 3.5f, 1.5f, 0f, 6f, 3f, BlackHandGachaGenerator.RarityDropType.UltraRare);
                        break;
                    case Weapon.Tenderiser:
                        weaponstrengths[(int)weapon] = new WeaponStrength(0f, 2.5f, 0.5f, 0f, 5f, 1f, BlackHandGachaGenerator.RarityDropType.Rare);
                        break;
                    // Unlike the plain axes above, this axe also carries a sixth value, 3, and the
                    // largest second value in the table, 6.
                    case Weapon.EV_DinoAxe:
                        weaponstrengths[(int)weapon] = new WeaponStrength(0f, 6f, 0f, 0f, 8f, 3f, BlackHandGachaGenerator.RarityDropType.UltraRare);
                        break;
                    case Weapon.EV_RainbowSpear:
                        // The only entry with all six values non-zero and repeated in pairs (2, 2,
                        // 2 and 5, 5, 5), so it combines shield-style and weapon-style values.
                        weaponstrengths[(int)weapon] = new WeaponStrength(2f, 2f, 2f, 5f, 5f, 5f, BlackHandGachaGenerator.RarityDropType.UltraRare);
                        break;
                    case Weapon.EV_ForkSpear:
                        weaponstrengths[(int)weapon] = new WeaponStrength(0f, 2f, 4f, 0f, 4f, 7f, BlackHandGachaGenerator.RarityDropType.UltraRare);
                        break;
                    case Weapon.EV_BlueSpear:
                        weaponstrengths[(int)weapon] = new WeaponStrength(0f, 2.5f, 3f, 0f, 5f, 6f, BlackHandGachaGenerator.RarityDropType.UltraRare);

                        break;
                    case Weapon.EV_GreenHammer:
                        weaponstrengths[(int)weapon] = new WeaponStrength(0f, 4f, 2f, 0f, 6f, 4f, BlackHandGachaGenerator.RarityDropType.UltraRare);
                        break;
                    case Weapon.EV_DarkHammer:
                        weaponstrengths[(int)weapon] = new WeaponStrength(0f, 3.5f, 2f, 0f, 7f, 3f, BlackHandGachaGenerator.RarityDropType.UltraRare);
                        break;
                    case Weapon.EV_RubyShield:
                        weaponstrengths[(int)weapon] = new WeaponStrength(4.5f, 0f, 0f, 10f, 0f, 0f, BlackHandGachaGenerator.RarityDropType.UltraRare);
                        break;
                    case Weapon.Gacha_GoldenLance:
                        weaponstrengths[(int)weapon] = new WeaponStrength(0f, 3f, 3f, 0f, 5f, 7f, BlackHandGachaGenerator.RarityDropType.UltraRare);
                        break;
                    case Weapon.Gacha_AmethystBlade:
                        weaponstrengths[(int)weapon] = new WeaponStrength(0f, 3f, 2.5f, 0f, 6f, 4f, BlackHandGachaGenerator.RarityDropType.UltraRare);
                        break;
                    case Weapon.Gacha_ObsidianReaver:
                        weaponstrengths[(int)weapon] = new WeaponStrength(0f, 4f, 1f, 0f, 7f, 2f, BlackHandGachaGenerator.RarityDropType.UltraRare);
                        break;
                    case Weapon.Gacha_SunstoneHammer:
                        weaponstrengths[(int)weapon] = new WeaponStrength(0f, 3.5f, 2f, 0f, 6.5f, 4f, BlackHandGachaGenerator.RarityDropType.UltraRare);
                        
                        break;
                    case Weapon.Pincer:
                        weaponstrengths[(int)weapon] = new WeaponStrength(0.5f, 1.5f, 1f, 1f, 4f, 2f, BlackHandGachaGenerator.RarityDropType.Rare);
                        break;
                    case Weapon.EV_VirgosAxe:
                        weaponstrengths[(int)weapon] = new WeaponStrength(0f, 4.5f, 1.5f, 0f, 8f, 3.5f, BlackHandGachaGenerator.RarityDropType.UltraRare);
                        break;
                    case Weapon.EV_CrystalIceBlade:
                        weaponstrengths[(int)weapon] = new WeaponStrength(1.5f, 3.5f, 1.5f, 3f, 6f, 3f, BlackHandGachaGenerator.RarityDropType.UltraRare);
                        break;
                    case Weapon.Gacha_WindRazor:
                        weaponstrengths[(int)weapon] = new WeaponStrength(0f, 2f, 4f, 0f, 4f, 7.5f, BlackHandGachaGenerator.RarityDropType.UltraRare);
                        break;
                    case Weapon.Gacha_LegionGreatShield:
                        // A shield that also carries second and fifth values (1 and 2.5), unlike
                        // the plain shields, which fill only the first and fourth.
                        weaponstrengths[(int)weapon] = new WeaponStrength(4f, 1f, 0f, 8f, 2.5f, 0f, BlackHandGachaGenerator.RarityDropType.UltraRare);
                        break;
                    case Weapon.Gacha_Thorns:
                        weaponstrengths[(int)weapon] = new WeaponStrength(0.5f, 2f, 4.5f, 1.5f, 2f, 7f, BlackHandGachaGenerator.RarityDropType.UltraRare);
                        break;


                    // Any Weapon value without a case lands here and gets a small mixed entry with
                    // Normal rarity. This means GetWeaponRarity returns Normal for it rather than
                    // throwing.
                    default:
                        weaponstrengths[(int)weapon] = new WeaponStrength(0f, 1f, 0f, 2f, 2f, 2f, BlackHandGachaGenerator.RarityDropType.Normal);
                        break;
                }
            }


            // The level is applied here, on every call, to the cached base entry. The cache
            // therefore needs just one slot per weapon, whatever levels are requested.
            BattleSimulator.GenericAttackUnit magic = weaponstrengths[(int) weapon].GetWeaponAtLevel(LevelOfWeapon); 
            return magic;
        }


        /// <summary>
        /// Returns the integer list that the shared WeaponDropData gives for the town index and
        /// wave. The arguments are passed through unchanged and the list is returned as received.
        /// </summary>
        internal static List<int> GetAllWeaponsForSeaBattleThisTown(int TwonIndex, int Wave)
        {

             // Lazy creation shared with GetWeaponDrop. Whichever method runs first creates the
             // instance, and both use it from then on.
             if (weapondropdata == null)
            {
                weapondropdata = new WeaponDropData();
            }


            // The list is not copied, so a caller receives whatever instance
            // GetAllWeaponsThatCanBeFoundInThisSTage returns.
            List<int> Weaponlist = weapondropdata.GetAllWeaponsThatCanBeFoundInThisSTage(TwonIndex, Wave);
            return Weaponlist;
        }

        /// <summary>
        /// Picks the single weapon to drop for a town index and wave by delegating to the shared
        /// WeaponDropData. Any random or fixed choice is made inside GetWeaponForThisStage; this
        /// method only guarantees the instance exists first.
        /// </summary>
        internal static Weapon GetWeaponDrop(int TwonIndex, int Wave)
        {
     
           // Same null check as in GetAllWeaponsForSeaBattleThisTown. It is needed here too
           // because the two methods can be called in either order.
           if ( weapondropdata == null)
           {
               weapondropdata = new WeaponDropData();
           }


            // The result is returned as the Weapon enum. The sibling method returns plain ints, so
            // callers comparing the two must cast between them.
            Weapon dropIndex = weapondropdata.GetWeaponForThisStage(TwonIndex, Wave);
            return dropIndex;
        }



        /// <summary>
        /// Maps a weapon to an XNA Rectangle given as x, y, width and height. When IsBrokenVersion
        /// is true, a second rectangle replaces the first. Each case always builds the normal
        /// rectangle and then overwrites it for the broken version, so both flags resolve within
        /// the same case.
        /// </summary>
        internal static Rectangle GetWeaponRect(Weapon weapontype, bool IsBrokenVersion = false)
        {

            // An unlisted weapon keeps this 1x1 rectangle at the origin for both normal and broken
            // requests, because no case overwrites it.
            Rectangle rect = new Rectangle(0, 0, 1, 1); //just placeholder -it shouldnt draw if it gets this

            // Broken rectangles usually keep the normal size but at a different position. For
            // example, BattleAxe is 18x27 at (1006, 0) normal and 18x27 at (840, 20) broken.
            // Several differ in size, such as Spear at 23x23 normal and 23x18 broken, so callers
            // cannot assume the two match.
            switch (weapontype)
            {
                case Weapon.BattleAxe:
                    rect = new Rectangle(1006, 0, 18, 27);
                    if (IsBrokenVersion)
                        rect = new Rectangle(840, 20, 18, 27);
                    break;
                case Weapon.WoodenShield:
                    rect = new Rectangle(982, 0, 23, 22);
                    if (IsBrokenVersion)
                        rect = new Rectangle(816, 20, 23, 22);
                    break;
                case Weapon.IronSword:
                    rect = new Rectangle(959, 0, 22, 22);
                    if (IsBrokenVersion)
                        rect = new Rectangle(793, 20, 22, 22);
                    break;
                case Weapon.ShortBow:
                    rect = new Rectangle(938, 0, 20, 20);
                    if (IsBrokenVersion)
                        rect = new Rectangle(772, 20, 20, 21);
                    break;
                case Weapon.MetalShield:
                    rect = new Rectangle(912, 0, 25, 25);
                    if (IsBrokenVersion)
                        rect = new Rectangle(746, 20, 25, 25);
                    break;
                case Weapon.Mace:
                    rect = new Rectangle(888, 0, 23, 23);
                    if (IsBrokenVersion)
                        rect = new Rectangle(722, 20, 23, 21);
                    break;
                case Weapon.SteelSword:
                    rect = new Rectangle(1002, 28, 22, 22);
                    if (IsBrokenVersion)
                        rect = new Rectangle(838, 47, 22, 23);
                    break;
                case Weapon.Hammer:
                    rect = new Rectangle(978, 23, 23, 23);
                    if (IsBrokenVersion)
                        rect = new Rectangle(814, 43, 23, 21);
                    break;
           case Weapon.Scimitar:
                    rect = new Rectangle(956, 23, 21, 25);
                    if (IsBrokenVersion)
                        rect = new Rectangle(796, 43, 17, 25);
                    break;
                case Weapon.Spear:
                    rect = new Rectangle(932, 25, 23, 23);
                    if (IsBrokenVersion)
                        rect = new Rectangle(772, 43, 23, 18);
                    break;
                case Weapon.LongBow:
                    rect = new Rectangle(906, 26, 25, 25);
                    if (IsBrokenVersion)
                        rect = new Rectangle(698, 20, 23, 25);
                    break;
                case Weapon.Dagger:
                    rect = new Rectangle(886, 24, 19, 19);
                    if (IsBrokenVersion)
                        rect = new Rectangle(678, 20, 19, 19);
                    break;
                case Weapon.Zweihander:
                    rect = new Rectangle(861, 19, 24, 24);
                    if (IsBrokenVersion)
                        rect = new Rectangle(653, 20, 24, 24);
                    break;
                case Weapon.LeafSpear:
                    rect = new Rectangle(764, 71, 25, 25);
                    if (IsBrokenVersion)
                        rect = new Rectangle(528, 182, 16, 21);
                    break;
                case Weapon.Glaive:
                    rect = new Rectangle(790, 71, 25, 26);
                    if (IsBrokenVersion)
                        rect = new Rectangle(572, 158, 22, 16);
                    break;
                case Weapon.Atgeir:
                    rect = new Rectangle(816, 71, 27, 25);
                    if (IsBrokenVersion)
                        rect = new Rectangle(549, 157, 22, 20);
                    break;
                case Weapon.BlackAxe:
                    rect = new Rectangle(844, 71, 19, 25);
                    if (IsBrokenVersion)
                        rect = new Rectangle(546, 232, 19, 26);
                    break;
                case Weapon.Skeggox:
                    rect = new Rectangle(774, 98, 15, 24);
                    if (IsBrokenVersion)
                        rect = new Rectangle(620, 156, 15, 20);
                    break;
                case Weapon.PurpleAxe:
                    rect = new Rectangle(791, 98, 21, 26);
                    if (IsBrokenVersion)
                        rect = new Rectangle(595, 178, 22, 25);
                    break;
                case Weapon.ButterflyAxe:
                    rect = new Rectangle(813, 98, 17, 27);
                    if (IsBrokenVersion)
                        rect = new Rectangle(615, 230, 20, 26);
                    break;
                case Weapon.TornadoAxe:
                    rect = new Rectangle(831, 98, 26, 24);
                    if (IsBrokenVersion)
                        rect = new Rectangle(592, 231, 22, 25);
                    break;
                case Weapon.ArrowSword:
                    rect = new Rectangle(734, 157, 24, 24);
                    if (IsBrokenVersion)
                        rect = new Rectangle(595, 157, 24, 20);
                    break;
                case Weapon.SquareHiltSword:
                    rect = new Rectangle(733, 183, 25, 25);
                    if (IsBrokenVersion)
                        rect = new Rectangle(584, 205, 25, 25);
                    break;
                case Weapon.BlackWhiteSword:
                    rect = new Rectangle(734, 208, 24, 24);
                    if (IsBrokenVersion)
                        rect = new Rectangle(570, 178, 24, 26);
                    break;
                case Weapon.SilverBow:
                    rect = new Rectangle(706, 157, 26, 26);
                    if (IsBrokenVersion)
                        rect = new Rectangle(560, 205, 23, 26);
                    break;
                case Weapon.WoodenBow:
                    rect = new Rectangle(711, 184, 21, 21);
                    if (IsBrokenVersion)
                        rect = new Rectangle(546, 182, 23, 22);
                    break;
                case Weapon.DragonBow:
                    rect = new Rectangle(707, 206, 25, 25);
                    if (IsBrokenVersion)
                        rect = new Rectangle(566, 232, 25, 25);
                    break;
                case Weapon.CrossGoldBow:
                    rect = new Rectangle(706, 232, 26, 26);
                    if (IsBrokenVersion)
                        rect = new Rectangle(610, 205, 25, 25);
                    break;
                case Weapon.RedShield:
                    rect = new Rectangle(681, 206, 25, 25);
                    if (IsBrokenVersion)
                        rect = new Rectangle(475, 157, 25, 25);
                    break;
                case Weapon.FrostShield:
                    rect = new Rectangle(663, 157, 25, 25);
                    if (IsBrokenVersion)
                        rect = new Rectangle(502, 157, 25, 25);
                    break;
                case Weapon.KiteShield:
                    rect = new Rectangle(689, 157, 16, 26);
                    if (IsBrokenVersion)
                        rect = new Rectangle(618, 178, 17, 26);
                    break;
                case Weapon.BlueMace:
                    rect = new Rectangle(636, 157, 26, 26);
                    if (IsBrokenVersion)
                        rect = new Rectangle(530, 158, 18, 24);

                    break;
                case Weapon.Tenderiser:
                    rect = new Rectangle(689, 184, 21, 21);
                    if (IsBrokenVersion)
                        rect = new Rectangle(540, 206, 19, 22);
                    break;

                // EV_ForkSpear's broken rectangle repeats this exact literal, (636, 208, 18, 22).
                // The two are separate literals, so changing one leaves the other as it is.
                case Weapon.EV_RainbowSpear:
                    rect = new Rectangle(494, 211, 26, 26);
                    if (IsBrokenVersion)
                        rect = new Rectangle(636, 208, 18, 22);
                    break;
                case Weapon.EV_RubyShield:
                    rect = new Rectangle(660, 184, 19, 24);
                    if (IsBrokenVersion)
                        rect = new Rectangle(655, 235, 24, 23);
                    break;
                case Weapon.EV_BlueSpear:
                    rect = new Rectangle(655, 209, 25, 25);
                    if (IsBrokenVersion)
                        rect = new Rectangle(521, 211, 18, 23);
                    break;
                case Weapon.EV_DarkHammer:
                    rect = new Rectangle(636, 184, 23, 23);
                    if (IsBrokenVersion)
                        rect = new Rectangle(636, 231, 18, 27);
                    break;
                case Weapon.EV_ForkSpear:
                    rect = new Rectangle(733, 233, 26, 26);
                    if (IsBrokenVersion)
                        rect = new Rectangle(636, 208, 18, 22); //uses rainbow spear icon
                    break;
                case Weapon.EV_GreenHammer:
                    rect = new Rectangle(500, 238, 21, 21);
                    if (IsBrokenVersion)
                        rect = new Rectangle(522, 245, 15, 21);
                    break;
                case Weapon.EV_DinoAxe:
                    rect = new Rectangle(688, 232, 17, 27);
                    if (IsBrokenVersion)
                        rect = new Rectangle(507, 183, 20, 27);
                    break;
                case Weapon.Gacha_GoldenLance:
                    rect = new Rectangle(759, 185, 23, 23);
                    if (IsBrokenVersion)
                        rect = new Rectangle(759, 209, 24, 24);
                    break;
                case Weapon.Gacha_AmethystBlade:
                    rect = new Rectangle(760, 234, 14, 25);
                    if (IsBrokenVersion)
                        rect = new Rectangle(490, 183, 16, 23);
                    break;
                case Weapon.Gacha_ObsidianReaver:
                    // This weapon's rectangles, like those of Pincer and EV_CrystalIceBlade, sit
                    // at x values far lower than most entries. Moving them would need a matching
                    // change in whatever image these coordinates index.
                    rect = new Rectangle(141, 105, 24, 26);
                    if (IsBrokenVersion)
                        rect = new Rectangle(115, 105, 25, 22);
                    break;
                case Weapon.Gacha_SunstoneHammer:
                    rect = new Rectangle(784, 200, 15, 25);
                    if (IsBrokenVersion)
                        rect = new Rectangle(775, 234, 17, 24);
                    break;
                case Weapon.Pincer:
                    rect = new Rectangle(93, 105, 21, 22);
                    if (IsBrokenVersion)
                        rect = new Rectangle(70, 105, 22, 22);
                    break;
                case Weapon.EV_VirgosAxe:
                    // Both rectangles here share the same y of 430 and the same 26x27 size, and
                    // sit side by side: the broken one at x 528 and the normal one at x 555.
                    rect = new Rectangle(555, 430, 26, 27);
                    if (IsBrokenVersion)
                        rect = new Rectangle(528, 430, 26, 27);
                    break;
                case Weapon.EV_CrystalIceBlade:
                    rect = new Rectangle(148, 132, 17, 24);
                    if (IsBrokenVersion)
                        rect = new Rectangle(760, 97, 14, 24);
                    break;
                case Weapon.Gacha_WindRazor:
                    rect = new Rectangle(501, 430, 26, 27);
                    if (IsBrokenVersion)
                        rect = new Rectangle(450, 157, 24, 26);
                    break;
                case Weapon.Gacha_LegionGreatShield:
                    rect = new Rectangle(652, 436, 24, 25);
                    if (IsBrokenVersion)
                        rect = new Rectangle(627, 436, 24, 25);
                    break;
                case Weapon.Gacha_Thorns:
                    rect = new Rectangle(474, 430, 26, 26);
                    if (IsBrokenVersion)
                        rect = new Rectangle(587, 390, 22, 27);
                    break;


            }


            // The returned Rectangle is a value type, so callers get their own copy and cannot
            // alter the table.
            return rect;
        }



        /// <summary>
        /// Returns how many battles a weapon lasts, starting from a default of 2 for any weapon
        /// without a case. The values range from 5 (IronSword, ShortBow, Dagger, PurpleAxe) up to
        /// 25 for EV_GreenHammer.
        /// </summary>
        internal static int GetNumberOfBattlesThisWeaponSurvivesFor(Weapon weapon)
        {
            // The default covers any Weapon value not matched below. An unlisted weapon therefore
            // lasts 2 battles, lower than every listed one.
            int battleToRemove = 2;
            switch (weapon)
            {
                // The count tends to rise with rarity but does not follow it strictly. Hammer is
                // VeryRare with 13 battles, while the UltraRare Scimitar has 9.
                case Weapon.BattleAxe:
                    battleToRemove = 9;    
                    break;
                
                case Weapon.Hammer:
                    battleToRemove = 13;    
                    break;
                case Weapon.IronSword:
                    battleToRemove = 5;   
                    break;
                case Weapon.Mace:
                    battleToRemove = 7;  
                    break;
                case Weapon.MetalShield:
                    battleToRemove = 9;   
                    break;
                 case Weapon.Scimitar:
                    battleToRemove = 9;    
                    break;
                case Weapon.ShortBow:
                    battleToRemove = 5;    
                    break;
                case Weapon.Spear:
                    battleToRemove = 6;  
                    break;
                case Weapon.SteelSword:
                    battleToRemove = 9;     
                    break;
                case Weapon.WoodenShield:
                    battleToRemove = 6;   
                    break;
                case Weapon.LongBow:
                    battleToRemove = 9;    
                    break;
                case Weapon.Dagger:
                    battleToRemove = 5;   
                    break;
                case Weapon.Zweihander:
                    battleToRemove = 10;    
                    break;
                case Weapon.LeafSpear:
                    battleToRemove = 10;   
                    break;
                case Weapon.Glaive:
                    battleToRemove = 7;   
                    break;
                case Weapon.Atgeir:
                    battleToRemove = 8;      
                    break;
                 case Weapon.BlackAxe:
                    battleToRemove = 12;       
                    break;
                             case Weapon.Skeggox:
                    battleToRemove = 7;      
                    break;
                 case Weapon.PurpleAxe:
                    battleToRemove = 5;     
                    break;
                 case Weapon.ButterflyAxe:
                    battleToRemove = 10;       
                    break;
                 case Weapon.TornadoAxe:
                    battleToRemove = 11;       
                    break;
                 case Weapon.ArrowSword:
                    battleToRemove = 11;     
                    break;
                case Weapon.SquareHiltSword:
                    battleToRemove = 7;    
                    break;
                case Weapon.BlackWhiteSword:
                    battleToRemove = 12;     
                    break;
                case Weapon.SilverBow:
                    battleToRemove = 11;     
                    break;
                case Weapon.WoodenBow:
                    battleToRemove = 7;      
                    break;
                case Weapon.DragonBow:
                    battleToRemove = 10;     
                    break;
                case Weapon.CrossGoldBow:
                    battleToRemove = 12;      
                    break;
                case Weapon.RedShield:
                    battleToRemove = 12;    
                    break;
                case Weapon.FrostShield:
                    battleToRemove = 15;  
                    break;
                case Weapon.KiteShield:
                    battleToRemove = 14;    
                    break;
                case Weapon.BlueMace:
                    battleToRemove = 15;     
                    break;
                case Weapon.Tenderiser:
                    battleToRemove = 10;
                    break;
                case Weapon.EV_RainbowSpear:
                    battleToRemove = 10;   
                    break;
                case Weapon.EV_RubyShield:
                    battleToRemove = 15;   
                    break;
                case Weapon.EV_BlueSpear:
                    battleToRemove = 10;     
                    break;
                case Weapon.EV_DarkHammer:
                    battleToRemove = 15;      
                    break;
                case Weapon.EV_ForkSpear:
                    battleToRemove = 10;     
                    break;
                case Weapon.EV_GreenHammer:
                    // The largest count in the table, 25, well above the 15 that FrostShield,
                    // BlueMace, EV_RubyShield and EV_DarkHammer share.
                    battleToRemove = 25;    
                    break;
                case Weapon.EV_DinoAxe:
                    battleToRemove = 12;     
                    break;
                case Weapon.Gacha_GoldenLance:
                    battleToRemove = 12;  
                    break;
                case Weapon.Gacha_AmethystBlade:
                    battleToRemove = 12;      
                    break;
                case Weapon.Gacha_ObsidianReaver:
                    battleToRemove = 12;     
                    break;
                case Weapon.Gacha_SunstoneHammer:
                    battleToRemove = 12;      
                    break;
                case Weapon.Pincer:
                    battleToRemove = 12;   
                    break;
                case Weapon.EV_VirgosAxe:
                    battleToRemove = 12;    
                    break;
                case Weapon.EV_CrystalIceBlade:
                    battleToRemove = 12;      
                    break;
                case Weapon.Gacha_WindRazor:
                    battleToRemove = 12;      
                    break;
                case Weapon.Gacha_LegionGreatShield:
                    battleToRemove = 12;   
                    break;
                case Weapon.Gacha_Thorns:
                    battleToRemove = 12;      
                    break;
            }

            // Returned as a plain count. How it is decremented or compared per battle is decided
            // by the caller.
            return battleToRemove;
        }

        /// <summary>
        /// Returns the localized display name by passing the matching TextKeys.WeaponKeys entry to
        /// Localization.GetText. Each case uses the key named after its own Weapon value, so a new
        /// weapon needs both a case here and a matching key.
        /// </summary>
        internal static string GetWeaponName(Weapon weapontype)
        {
            // A weapon without a case returns this literal unchanged. It is not passed through
            // Localization, so it stays the same in every language.
            string namedescription = "dummy";
            switch (weapontype)
            {
                case Weapon.BattleAxe:
                    {
                        // The text is fetched on each call, not cached in this class, so it
                        // follows whatever language Localization currently has set.
                        namedescription = Localization.GetText(TextKeys.WeaponKeys.BattleAxe);
                        break;
                    }
                case Weapon.Hammer:
                    {
                        namedescription = Localization.GetText(TextKeys.WeaponKeys.Hammer);
                        break;
                    }

                case Weapon.IronSword:
                    {
                        namedescription = Localization.GetText(TextKeys.WeaponKeys.IronSword);
                        break;
                    }

                case Weapon.Mace:
                    {
                        namedescription = Localization.GetText(TextKeys.WeaponKeys.Mace);
                        break;
                    }

                case Weapon.MetalShield:
                    {
                        namedescription = Localization.GetText(TextKeys.WeaponKeys.MetalShield);
                        break;
                    }


                case Weapon.Scimitar:
                    {
                        namedescription = Localization.GetText(TextKeys.WeaponKeys.Scimitar);
                        break;
                    }

                case Weapon.ShortBow:
                    {
                        namedescription = Localization.GetText(TextKeys.WeaponKeys.ShortBow);
                        break;
                    }

                case Weapon.Spear:
                    {
                        namedescription = Localization.GetText(TextKeys.WeaponKeys.Spear);
                        break;
                    }

                case Weapon.SteelSword:
                    {
                        namedescription = Localization.GetText(TextKeys.WeaponKeys.SteelSword);
                        break;
                    }

                case Weapon.WoodenShield:
                    {
                        namedescription = Localization.GetText(TextKeys.WeaponKeys.WoodenShield);
                        break;
                    }


                case Weapon.LongBow:
                    {
                        namedescription = Localization.GetText(TextKeys.WeaponKeys.LongBow);
                        break;
                    }
                case Weapon.Dagger:
                    {
                        namedescription = Localization.GetText(TextKeys.WeaponKeys.Dagger);
                        break;
                    }

                case Weapon.Zweihander:
                    {
                        namedescription = Localization.GetText(TextKeys.WeaponKeys.Zweihander);
                        break;
                    }

                case Weapon.LeafSpear:
                    {
                        namedescription = Localization.GetText(TextKeys.WeaponKeys.LeafSpear);
                        break;
                    }

                case Weapon.Glaive:
                    {
                        namedescription = Localization.GetText(TextKeys.WeaponKeys.Glaive);
                        break;
                    }

                case Weapon.Atgeir:
                    {
                        namedescription = Localization.GetText(TextKeys.WeaponKeys.Atgeir);
                        break;
                    }

                case Weapon.BlackAxe:
                    {
                        namedescription = Localization.GetText(TextKeys.WeaponKeys.BlackAxe);
                        break;
                    }
                             case Weapon.Skeggox:
                    {
                        namedescription = Localization.GetText(TextKeys.WeaponKeys.Skeggox);
                        break;
                    }
                 case Weapon.PurpleAxe:
                    {
                        namedescription = Localization.GetText(TextKeys.WeaponKeys.PurpleAxe);
                        break;
                    }
                 case Weapon.ButterflyAxe:
                    {
                        namedescription = Localization.GetText(TextKeys.WeaponKeys.ButterflyAxe);
                        break;
                    }
                 case Weapon.TornadoAxe:
                    {
                        namedescription = Localization.GetText(TextKeys.WeaponKeys.TornadoAxe);
                        break;
                    }
                 case Weapon.ArrowSword:
                    {
                        namedescription = Localization.GetText(TextKeys.WeaponKeys.ArrowSword);
                        break;
                    }
                case Weapon.SquareHiltSword:
                    {
                        namedescription = Localization.GetText(TextKeys.WeaponKeys.SquareHiltSword);
                        break;
                    }
                case Weapon.BlackWhiteSword:
                    {
                        namedescription = Localization.GetText(TextKeys.WeaponKeys.BlackWhiteSword);
                        break;
                    }
                case Weapon.SilverBow:
                    {
                        namedescription = Localization.GetText(TextKeys.WeaponKeys.SilverBow);
                        break;
                    }
                case Weapon.WoodenBow:
                    {
                        namedescription = Localization.GetText(TextKeys.WeaponKeys.WoodenBow);
                        break;
                    }
                case Weapon.DragonBow:
                    {
                        namedescription = Localization.GetText(TextKeys.WeaponKeys.DragonBow);
                        break;
                    }
                case Weapon.CrossGoldBow:
                    {
                        namedescription = Localization.GetText(TextKeys.WeaponKeys.CrossGoldBow);
                        break;
                    }
                case Weapon.RedShield:
                    {
                        namedescription = Localization.GetText(TextKeys.WeaponKeys.RedShield);
                        break;
                    }
                case Weapon.FrostShield:
                    {
                        namedescription = Localization.GetText(TextKeys.WeaponKeys.FrostShield);
                        break;
                    }
                case Weapon.KiteShield:
                    {
                        namedescription = Localization.GetText(TextKeys.WeaponKeys.KiteShield);
                        break;
                    }
                case Weapon.BlueMace:
                    {
                        namedescription = Localization.GetText(TextKeys.WeaponKeys.BlueMace);
                        break;
                    }
                case Weapon.Tenderiser:
                    {
                        namedescription = Localization.GetText(TextKeys.WeaponKeys.Tenderiser);
                        break;
                    }
                case Weapon.EV_RainbowSpear:
                    {
                        namedescription = Localization.GetText(TextKeys.WeaponKeys.EV_RainbowSpear);
                        break;
                    }
                case Weapon.EV_RubyShield:
                    {
                        namedescription = Localization.GetText(TextKeys.WeaponKeys.EV_RubyShield);
                        break;
                    }
                case Weapon.EV_BlueSpear:
                    {
                        namedescription = Localization.GetText(TextKeys.WeaponKeys.EV_BlueSpear);
                        break;
                    }
                case Weapon.EV_DarkHammer:
                    {
                        namedescription = Localization.GetText(TextKeys.WeaponKeys.EV_DarkHammer);
                        break;
                    }
                case Weapon.EV_ForkSpear:
                    {
                        namedescription = Localization.GetText(TextKeys.WeaponKeys.EV_ForkSpear);
                        break;
                    }
                case Weapon.EV_GreenHammer:
                    {
                        namedescription = Localization.GetText(TextKeys.WeaponKeys.EV_GreenHammer);
                        break;
                    }
                case Weapon.EV_DinoAxe:
                    {
                        namedescription = Localization.GetText(TextKeys.WeaponKeys.EV_DinoAxe);
                        break;
                    }
                case Weapon.Gacha_GoldenLance:
                    {
                        namedescription = Localization.GetText(TextKeys.WeaponKeys.Gacha_GoldenLance);
                        break;
                    }
                case Weapon.Gacha_AmethystBlade:
                    {
                        namedescription = Localization.GetText(TextKeys.WeaponKeys.Gacha_AmethystBlade);
                        break;
                    }
                case Weapon.Gacha_ObsidianReaver:
                    {
                        namedescription = Localization.GetText(TextKeys.WeaponKeys.Gacha_ObsidianReaver);
                        break;
                    }
                case Weapon.Gacha_SunstoneHammer:
                    {
                        namedescription = Localization.GetText(TextKeys.WeaponKeys.Gacha_SunstoneHammer);
                        break;
                    }
                case Weapon.Pincer:
                    {
                        namedescription = Localization.GetText(TextKeys.WeaponKeys.Pincer);
                        break;
                    }
                case Weapon.EV_VirgosAxe:
                    {
                        namedescription = Localization.GetText(TextKeys.WeaponKeys.EV_VirgosAxe);
                        break;
                    }
                case Weapon.EV_CrystalIceBlade:
                    {
                        namedescription = Localization.GetText(TextKeys.WeaponKeys.EV_CrystalIceBlade);
                        break;
                    }
                case Weapon.Gacha_WindRazor:
                    {
                        namedescription = Localization.GetText(TextKeys.WeaponKeys.Gacha_WindRazor);
                        break;
                    }
                case Weapon.Gacha_LegionGreatShield:
                    {
                        namedescription = Localization.GetText(TextKeys.WeaponKeys.Gacha_LegionGreatShield);
                        break;
                    }
                case Weapon.Gacha_Thorns:
                    {
                        namedescription = Localization.GetText(TextKeys.WeaponKeys.Gacha_Thorns);
                        break;
                    }
            }


            // Returns the localized name for a matched weapon, or "dummy" when none matched.
            return namedescription;
        }


        /// <summary>
        /// Both costs are fixed whatever weapon is passed: 100 gold and 2 hacksilver for every
        /// weapon. The weapontype parameter is not read, so per-weapon pricing would have to be
        /// added here.
        /// </summary>
        internal static void GetWeaponRepairCost(Weapon weapontype, out int goldCost, out int hacksilverCost)
        {
            // Both out parameters must be assigned before returning; here they are set
            // unconditionally.
            goldCost = 100;
            hacksilverCost = 2;
        }


        /// <summary>
        /// Sets the sale price to a flat 50 gold for every weapon, half the repair gold cost above.
        /// The weapontype parameter is not read.
        /// </summary>
        internal static void GetWeaponSaleCost(Weapon weapontype, out int goldCost)
        {
            // The out parameter is assigned on the only path through the method, so the method
            // always returns a value.
            goldCost = 50;
        }
    }
}
