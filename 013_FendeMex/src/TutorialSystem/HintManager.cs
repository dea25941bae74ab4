/*
 * Recomputes static flags that say whether a shop has something for the player to act on.
 * CheckHints runs the weapon and hero check first and the boat check second. Each check clears its
 * own flags and then sets them from the player's inventory, hero status or the price checker. The
 * flags are static, so every reader sees the result of the last call until the next one.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Economy;

namespace FendeMex.TutorialSystem
{
    class HintManager
    {

        internal static bool ShowHintAboveBoatShop;
        internal static bool ShowHintAboveRecruitmentShop;
        internal static bool ShowHintAbovePetShop;

        internal static bool HasSomethingToDoInHeroStore;
        internal static bool HasSomethingToDoInWeaponStore;
        internal static bool HasSomethingToDoInRecruitStore;


        internal static void CheckHints(Player player) 
        { 
        
            CheckWeaponsShop(player);
            CheckBoatShop(player);
        
        
        }


        /// <summary>
        /// Any of the five conditions below turns on the recruitment shop hint. Weapon conditions
        /// also set the weapon-store flag and hero conditions set the hero-store flag; they only
        /// ever set true, so their order does not matter.
        /// </summary>
        internal static void CheckWeaponsShop(Player player) 
        {
            ShowHintAboveRecruitmentShop = false;
            HasSomethingToDoInHeroStore = false;
            HasSomethingToDoInRecruitStore = false;
            HasSomethingToDoInWeaponStore = false;

            //•More items in item shop to equip

            int GetNumberOfEquippedWeapons = player.inventory.weaponsInventory.GetNumberOfEquippedWeapons();

            // Reserve weapons only count while fewer than four are equipped, so a full loadout
            // with spares in reserve shows no hint.
            if (GetNumberOfEquippedWeapons < 4)
            {
                if (player.inventory.weaponsInventory.GetNumberOfUniqueWeaponsInReserve(true) > 0)
                {
                    HasSomethingToDoInWeaponStore = true;
                    ShowHintAboveRecruitmentShop = true;
                }
            }



            if (player.inventory.weaponsInventory.GetNumberOfNearlyBrokenWeaponsThatAreEquipped() > 0)
            {
                HasSomethingToDoInWeaponStore = true;
                ShowHintAboveRecruitmentShop = true;
            }

            int Level = 0;
            // Only the count is used; the level written to Level is not read here.
            if (player.inventory.weaponsInventory.GetNumberOfWeaponsThatCanBeUpgraded(out Level, true) > 0)
            {
                HasSomethingToDoInWeaponStore = true;
                ShowHintAboveRecruitmentShop = true;
            }



            // Both hero calls return an int where -1 means none found, so any result of zero or
            // more raises the hint.
            if (player.herostatusinfo.hasHeroThatCanLevelUp() > -1)
            {
                HasSomethingToDoInHeroStore = true;
                ShowHintAboveRecruitmentShop = true;
            }


            if (player.herostatusinfo.HasNewHero() > -1)
            {
                HasSomethingToDoInHeroStore = true;
                ShowHintAboveRecruitmentShop = true;
            }
        }

        internal static void CheckBoatShop(Player player)
        {
            ShowHintAboveBoatShop = false;

            // The shared price checker is created on first use, so this check can run before
            // anything else has built it.
            if (EconomyData.pricecheck == null)
                EconomyData.pricecheck = new PriceCheck();

            bool canbuy;
            bool canequip;
            EconomyData.pricecheck.CanPlayerAffordNextBoatSeat_AndIsThereOneToBuy(player, out canbuy, out canequip);

            if (canequip || canbuy)
            {
                ShowHintAboveBoatShop = true;
            }
        }
    }
}
