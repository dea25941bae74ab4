/*
 * Looks up a weapon's gacha rarity tier in the per-weapon strength data held by WeaponData and
 * returns the rarity stored on that weapon's entry.
 */
namespace FendeMex.Weapons
{
    class WeaponRarity  
    {
        /// <summary>
        /// The result is exactly the tier stored at the weapon's enum value in
        /// WeaponData.weaponstrengths, because the switch that follows changes nothing.
        /// </summary>
        internal static FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType getrarity(Weapon weapontype)
        {
            // The return value is discarded, so this call matters only for what it does to
            // WeaponData before the next line reads weaponstrengths. Keep it ahead of that read.
            WeaponData.getWeaponPower(weapontype, 0);
            // weapontype is cast to an int index and .rarity is read at once, so the slot for that
            // weapon must hold an entry by this point. AddStatsToDescription, by contrast, checks
            // its slot for null.
            FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType ret = WeaponData.weaponstrengths[(int)weapontype].rarity;


            // Every case here only breaks and none assigns ret, so any weapon, listed or not,
            // returns the value read above.
            switch (weapontype)
            {
                case Weapon.BattleAxe:
                    break;
                case Weapon.IronSword:
                    break;
                case Weapon.WoodenShield:
                    break;
                case Weapon.ShortBow:
                    break;
                case Weapon.MetalShield:
                    break;
                case Weapon.Mace:
                    break;
                case Weapon.SteelSword:
                    break;
                case Weapon.Hammer:
                    break;
                case Weapon.Scimitar:
                    break;
                case Weapon.Spear:
                    break;
                case Weapon.LongBow:
                    break;
                case Weapon.Dagger:
                    break;
                case Weapon.Zweihander:
                    break;
                case Weapon.LeafSpear:
                    break;
                case Weapon.Glaive:
                    break;
                case Weapon.Atgeir:
                    break;
                case Weapon.BlackAxe:
                    break;
                case Weapon.Skeggox:
                    break;
                case Weapon.PurpleAxe:
                    break;
                case Weapon.ButterflyAxe:
                    break;
                case Weapon.TornadoAxe:
                    break;
                case Weapon.ArrowSword:
                    break;
                case Weapon.SquareHiltSword:
                    break;
                case Weapon.BlackWhiteSword:
                    break;
                case Weapon.SilverBow:
                    break;
                case Weapon.WoodenBow:
                    break;
                case Weapon.DragonBow:
                    break;
                case Weapon.CrossGoldBow:
                    break;
                case Weapon.RedShield:
                    break;
                case Weapon.FrostShield:
                    break;
                case Weapon.KiteShield:
                    break;
                case Weapon.BlueMace:
                    break;
                case Weapon.Tenderiser:
                    break;
                case Weapon.EV_RainbowSpear:
                    break;
                case Weapon.EV_RubyShield:
                    break;
                case Weapon.EV_BlueSpear:
                    break;
                case Weapon.EV_DarkHammer:
                    break;
                case Weapon.EV_ForkSpear:
                    break;
                case Weapon.EV_GreenHammer:
                    break;
                case Weapon.EV_DinoAxe:
                    break;
                case Weapon.Gacha_GoldenLance:
                    break;
                case Weapon.Gacha_AmethystBlade:
                    break;
                case Weapon.Gacha_ObsidianReaver:
                    break;
                case Weapon.Gacha_SunstoneHammer:
                    break;
                case Weapon.Pincer:
                    break;
                case Weapon.EV_VirgosAxe:
                    break;
                case Weapon.EV_CrystalIceBlade:
                    break;
                case Weapon.Gacha_WindRazor:
                    break;
                case Weapon.Gacha_LegionGreatShield:
                    break;
                case Weapon.Gacha_Thorns:
                    break;
            }
            return ret;
        }
    }
}
