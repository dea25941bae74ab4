/*
 * Builds the text lines shown for a weapon. One method appends a localized description line (text
 * id 2619), and the other appends the weapon's rounded damage, evade and critical figures at the
 * player's current upgrade level. Both append to a list the caller supplies, so calling them in
 * turn builds one block of text in call order.
 */
using System;
using System.Collections.Generic;
using Localization = SEngine.Localization;

namespace FendeMex.Weapons
{
    class WeaponDescriptions
    {
        /// <summary>
        /// Appends exactly one line to Text whatever WeaponType is. Every case of the switch below
        /// only breaks, so the weapon chosen changes nothing in the output. Text must be non-null,
        /// since Add is called on it directly.
        /// </summary>
        internal static void GetWeaponDescription(Weapon WeaponType, ref List<string> Text)
        {
           
            Text.Add(SEngine.Localization.Localization.GetText(2619));//desc

            switch (WeaponType)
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
            
        }




        /// <summary>
        /// Adds either nothing or five lines: a blank spacer, then damage, evade and critical, then
        /// another blank spacer. It adds nothing when the player does not hold the weapon, or when
        /// the weapon has no strength entry.
        /// </summary>
        internal static void AddStatsToDescription(Weapon WeaponType, ref List<string> Text, Player player)
        {
            // A NumberHeldInReserve of -1 marks the weapon as not held, and the method then leaves
            // Text untouched. WeaponDisplayOrderHandler likewise treats any value of 0 or more as
            // held.
            if (player.inventory.weaponsInventory.WeaponInventoryStatus[(int)WeaponType].NumberHeldInReserve == -1)
            {//if this means that its not owned, then just return nothing
                return;
            }

            // The strength table is indexed by the weapon's enum value. A null slot means there
            // are no stats to show, and then nothing is added, not even the spacers.
            if (WeaponData.weaponstrengths[(int)WeaponType] != null)
            {
                FendeMex.BeachBattle.BattleSimulator.GenericAttackUnit  PlayerAttack;
               
                 // Both lookups use the same weapon index, and the level comes from the inventory,
                 // so the figures shown follow the weapon's upgrades.
                 PlayerAttack = WeaponData.weaponstrengths[(int)WeaponType].GetWeaponAtLevel(player.inventory.weaponsInventory.WeaponInventoryStatus[(int)WeaponType].CurrentUpgradeLevel);
                
                // Blank strings act as spacer lines around the stat block.
                Text.Add(" ");          
                // Math.Ceiling rounds each stat up before it is appended to its localized label,
                // so an AttackDmg of 12.2 shows as 13 while 12.0 stays 12. No space is inserted
                // between label and number, so any gap must come from the localized text.
                Text.Add(SEngine.Localization.Localization.GetText(2620) + Math.Ceiling( PlayerAttack.AttackDmg));//damage
                Text.Add(SEngine.Localization.Localization.GetText(2621) + Math.Ceiling(PlayerAttack.Evade));//evade
                Text.Add(SEngine.Localization.Localization.GetText(2622) + Math.Ceiling(PlayerAttack.Critical));//critical
                Text.Add(" ");
            }

           
        }


       

    }
}
