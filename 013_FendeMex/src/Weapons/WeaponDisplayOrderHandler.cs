using System.Collections.Generic;

namespace FendeMex.Weapons
{
    class WeaponDisplayOrderHandler
    {//this just decides which weapons should be displayed and where

        /// <summary>
        /// Store order is every weapon before EV_RainbowSpear in enum order, then the fixed
        /// prize-machine weapons, then only the event weapons the player owns.
        /// </summary>
        internal static  List<int> GetWeaponDisplayIndexesForStore(PlayerInventory playerinventory)
        {
            List<int> returnarray = new List<int>();

            // Relies on every enum value below EV_RainbowSpear being an ordinary store weapon.
            // Inserting a new value before it would put that weapon in the store.
            for (int i = 0; i < (int)Weapon.EV_RainbowSpear; i++)
            {//all store weapons
                returnarray.Add(i);
            }

            // These are always listed, whether or not the player owns them.
            returnarray.Add((int)Weapon.Gacha_GoldenLance);
            returnarray.Add((int)Weapon.Gacha_AmethystBlade);
            returnarray.Add((int)Weapon.Gacha_ObsidianReaver);
            returnarray.Add((int)Weapon.Gacha_SunstoneHammer);
            returnarray.Add((int)Weapon.Pincer);
            returnarray.Add((int)Weapon.Gacha_WindRazor);
            returnarray.Add((int)Weapon.Gacha_LegionGreatShield);
            returnarray.Add((int)Weapon.Gacha_Thorns);

            // Event weapons appear only once owned, meaning their reserve count is zero or more
            // rather than -1.
            if (playerinventory.weaponsInventory.WeaponInventoryStatus[(int)Weapon.EV_RainbowSpear].NumberHeldInReserve >= 0)//if it is reserved, it is in the inventory
            {
                returnarray.Add((int)Weapon.EV_RainbowSpear);
            }
            if (playerinventory.weaponsInventory.WeaponInventoryStatus[(int)Weapon.EV_RubyShield].NumberHeldInReserve >= 0)//if it is reserved, it is in the inventory
            {
                returnarray.Add((int)Weapon.EV_RubyShield);
            }
            if (playerinventory.weaponsInventory.WeaponInventoryStatus[(int)Weapon.EV_BlueSpear].NumberHeldInReserve >= 0)//if it is reserved, it is in the inventory
            {
                returnarray.Add((int)Weapon.EV_BlueSpear);
            }
            if (playerinventory.weaponsInventory.WeaponInventoryStatus[(int)Weapon.EV_DarkHammer].NumberHeldInReserve >= 0)//if it is reserved, it is in the inventory
            {
                returnarray.Add((int)Weapon.EV_DarkHammer);
            }
            if (playerinventory.weaponsInventory.WeaponInventoryStatus[(int)Weapon.EV_ForkSpear].NumberHeldInReserve >= 0)//if it is reserved, it is in the inventory
            {
                returnarray.Add((int)Weapon.EV_ForkSpear);
            }
            if (playerinventory.weaponsInventory.WeaponInventoryStatus[(int)Weapon.EV_GreenHammer].NumberHeldInReserve >= 0)//if it is reserved, it is in the inventory
            {
                returnarray.Add((int)Weapon.EV_GreenHammer);
            }
            if (playerinventory.weaponsInventory.WeaponInventoryStatus[(int)Weapon.EV_DinoAxe].NumberHeldInReserve >= 0)//if it is reserved, it is in the inventory
            {
                returnarray.Add((int)Weapon.EV_DinoAxe);
            }
            if (playerinventory.weaponsInventory.WeaponInventoryStatus[(int)Weapon.EV_VirgosAxe].NumberHeldInReserve >= 0)//if it is reserved, it is in the inventory
            {
                returnarray.Add((int)Weapon.EV_VirgosAxe);
            }
            if (playerinventory.weaponsInventory.WeaponInventoryStatus[(int)Weapon.EV_CrystalIceBlade].NumberHeldInReserve >= 0)//if it is reserved, it is in the inventory
            {
                returnarray.Add((int)Weapon.EV_CrystalIceBlade);
            }

            return returnarray;
        }
    }
}
