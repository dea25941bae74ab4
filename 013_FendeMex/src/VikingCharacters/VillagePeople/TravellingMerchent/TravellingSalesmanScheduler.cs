/*
 * Decides what the travelling merchant offers when the scheduler is built, and records it on a
 * message handler passed by ref. The constructor applies its rules in order: the two first-time
 * buyer packs, then the weekly monster box, then the first merchant tutorial. Each later step can
 * overwrite the handler set by an earlier one, and the steps also set the reveal manager's static
 * CanRevealSomething flag. tmcd supplies the fixed loot and price of the two packs, and
 * ForceLootList applies one offer type to the handler.
 */
using System.Collections.Generic;
using SEngine.Objects;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using FendeMex.Iap;
using SpringAdvert;

namespace FendeMex.VikingCharacters.VillagePeople.TravellingMerchent
{
    /// <summary>
    /// Fixed content for the two first-time buyer packs, selected by a pack number of 0 or 1.
    /// </summary>
    class tmcd
    {
        /// <summary>
        /// Appends 0 when the list is empty and 1 otherwise, so the first call adds 0 and every
        /// later call adds 1.
        /// </summary>
        public void Set(ref List<int> Pindex)
        {
            int tmcp_CheckPointer = GetPCin(Pindex);
            Pindex.Add(tmcp_CheckPointer);
        }
        int GetPCin(List<int> Pindex)
        {
            int result = -1;
            if (Pindex.Count > -1)
            {
                if (Pindex.Count == 0)
                {
                    result = 0;
                }
                else
                {
                    result = 1;
                }
            }
            return result;
        }
        /// <summary>
        /// Pack 0 gives four 25-unit resources plus 250 gold and sets pc to 700 - (50 + 0) = 650.
        /// Pack 1 first sets pc to 100, then gives 5000 gold, 400 hero souls and one pet and sets
        /// pc to 1400 - (100 + 100) = 1200. Any other number returns an empty list and leaves pc as
        /// the caller passed it.
        /// </summary>
        public LootUsage.LootList GetValues(int Pindex, ref int pc)
        {
            int tmcp_CheckPointer = Pindex;
            LootUsage.LootList lootList = new LootUsage.LootList(true);
            if (tmcp_CheckPointer == 0)
            {
                pc = 0; lootList = new LootUsage.LootList(true);
                lootList.AddLootEntry(LootUsage.LootType.Wood, 25);
                lootList.AddLootEntry(LootUsage.LootType.Nails, 25);
                lootList.AddLootEntry(LootUsage.LootType.Rope, 25);
                lootList.AddLootEntry(LootUsage.LootType.Cloth, 25);
                lootList.AddLootEntry(LootUsage.LootType.Gold, 250);
                pc = 700 - (50 + pc);
            }
            else
            {
                if (tmcp_CheckPointer == 1)
                {
                    pc = 100; lootList = new LootUsage.LootList(true);
                    lootList.AddLootEntry(LootUsage.LootType.Gold, 5000);
                    lootList.AddLootEntry(LootUsage.LootType.heroSoul, 400);
                    lootList.AddLootEntry(LootUsage.LootType.Pet, 1);
                    pc = 1400 - (100 + pc);
                }
            }
            return lootList;
        }
    }
    class TravellingSalesmanScheduler
    {
        internal static int Tm = 8;
        public bool ShowingTravelingSalesManGuy;
        public TarvellingMerchandCurrentGCPack datapack;
        public TravelCalculator.Mbox mbox;

        /// <summary>
        /// Nothing is scheduled until there have been more than three raid attempts. Past that
        /// point ShowingTravelingSalesManGuy is already true, so the NothingToGive branch at the
        /// end runs only for players with three or fewer attempts.
        /// </summary>
        public TravellingSalesmanScheduler(Player player, ref TravellingGuyMessageDisplayHandler travellingguy_textbox_displayhandler)
        {
            #region Scheduling Code
            ShowingTravelingSalesManGuy = false;
            bool tss_useIap = false;
            if (player.stats.TotalRaidsAttempted > 3)
            {
                ShowingTravelingSalesManGuy = true;
                // The caller's handler is replaced here. If no later rule fires, it stays a fresh
                // handler with no loot list set, and CanRevealSomething is left unchanged.
                travellingguy_textbox_displayhandler = new TravellingGuyMessageDisplayHandler();
                // The first pack needs no purchases and more than six raid attempts. The second
                // needs exactly one purchase and more than five land battles won since it; for
                // example, 12 wins after a purchase recorded at 6.
                player.travellingmerchentData.GetNextIAPIndex();
                //First Time Buyer Pack First Offering
                if (player.travellingmerchentData.IAPIndexesPurchased.Count == 0 && player.stats.TotalRaidsAttempted > 6)
                {
                    //Force FTBP01
                    ForceLootList(MerchantShop.ShopIconType.FTBP01, player, ref travellingguy_textbox_displayhandler);
                    tss_useIap = true;
                }
                //First Time Buyer Pack Second Offering
                else if (player.travellingmerchentData.IAPIndexesPurchased.Count == 1 && player.stats.LandBattlesWon > player.travellingmerchentData.NumberOfLandBattlesWonOnLastPurchase + 5)
                {
                    //Force FTBP02
                    ForceLootList(MerchantShop.ShopIconType.FTBP02, player, ref travellingguy_textbox_displayhandler);
                    tss_useIap = true;
                }
                //MonsterBox
                mbox = new TravelCalculator.Mbox(player);
                // The Mbox is rebuilt on every run, which also reports the week's rotation to the
                // check-in system. If a pack was forced and the player has fewer than 15 unique
                // check-in days, the pack offer is kept; otherwise the monster box message
                // overwrites it on the same handler.
                if (mbox.MboxIsAvailable)
                {
                    //Ok we have a reveal
                    if (tss_useIap && player.checkInSystem.TotalUniqueDaysCheckedIn < 15)
                    {
                        //Lets not force them to sell us junk straight away
                    }
                    else
                    {
                        ShowingTravelingSalesManGuy = true;
                        TownMenu.CampFire.TravellingMerchantRevealManager.CanRevealSomething = true;
                        travellingguy_textbox_displayhandler.SetLootList(null, 0, SalesmanMessageType.MonsterBox, null, VikingsPType.None);
                    }

                }

                //Force Tutorial Halt
                if (TutorialSystem.TownMenuTutorial.TownTutorialManager.activetowntutorial == TutorialSystem.TownMenuTutorial.ActiveTownTutorial.ShowMerchantForFirstTime && !TutorialSystem.TownMenuTutorial.TownTutorialManager.MerchantTutorialFlag)
                {
                    TownMenu.CampFire.TravellingMerchantRevealManager.CanRevealSomething = true;
                    TutorialSystem.TownMenuTutorial.TownTutorialManager.MerchantTutorialFlag = true;
                    // Runs only once, because the tutorial flag set above stops later runs from
                    // repeating it. It overwrites any pack or monster box set earlier with a gift
                    // whose loot list is empty and whose gacha pair holds 300 gold.
                    LootUsage.LootList tss_ya_l = new LootUsage.LootList(true); 
                    Gashapon.BlackHandGachaGenerator.GachaPair tss_ya_gp = new Gashapon.BlackHandGachaGenerator.GachaPair(); 
                    tss_ya_gp.SetGachaType(Gashapon.BlackHandGachaGenerator.GACHATYPE.Gold,false);
                    tss_ya_gp.loottype = LootUsage.LootType.Gold;
                    tss_ya_gp.CountOrIndex=300;
                    ShowingTravelingSalesManGuy = true;
                   
                    travellingguy_textbox_displayhandler.SetLootList(tss_ya_l, 0, SalesmanMessageType.Gift, tss_ya_gp,VikingsPType.None);

                }
            }


            if (!ShowingTravelingSalesManGuy)
            {
                travellingguy_textbox_displayhandler =new TravellingGuyMessageDisplayHandler();
                travellingguy_textbox_displayhandler.salesmanMessageType = SalesmanMessageType.NothingToGive;
                TownMenu.CampFire.TravellingMerchantRevealManager.CanRevealSomething = false;
            }
            #endregion
        }

        /// <summary>
        /// FTBP01 builds a new handler, but FTBP02 and MonsterBox write into the one passed in, so
        /// those two need a non-null handler. Any other icon type changes nothing.
        /// </summary>
        public void ForceLootList(MerchantShop.ShopIconType IAPType, Player player, ref TravellingGuyMessageDisplayHandler travellingguy_textbox_displayhandler)
        {
            if (IAPType == MerchantShop.ShopIconType.FTBP01)
            {
                tmcd packData = new tmcd(); int price = 0;
                LootUsage.LootList lootList = packData.GetValues(0, ref price);
                travellingguy_textbox_displayhandler = new TravellingGuyMessageDisplayHandler();
                travellingguy_textbox_displayhandler.SetLootList(lootList, price, SalesmanMessageType.IAPOffer, null, VikingsPType.FirstTimeBuyerPack_t05);
                ShowingTravelingSalesManGuy = true;
                TownMenu.CampFire.TravellingMerchantRevealManager.CanRevealSomething = true;
            }
            else if (IAPType == MerchantShop.ShopIconType.FTBP02)
            {
                tmcd packData = new tmcd(); int price = 0;
                LootUsage.LootList lootList = packData.GetValues(1, ref price);
                travellingguy_textbox_displayhandler.SetLootList(lootList, price, SalesmanMessageType.IAPOffer, null, VikingsPType.SecondTimeBuyerPack_t09);
                ShowingTravelingSalesManGuy = true;
                TownMenu.CampFire.TravellingMerchantRevealManager.CanRevealSomething = true;
            }
            else if (IAPType == MerchantShop.ShopIconType.MonsterBox)
            {
                // Replaces this scheduler's mbox even when the new one is unavailable; in that
                // case nothing else changes.
                mbox = new TravelCalculator.Mbox(player);
                if (mbox.MboxIsAvailable)
                {
                    ShowingTravelingSalesManGuy = true;
                    TownMenu.CampFire.TravellingMerchantRevealManager.CanRevealSomething = true;
                    travellingguy_textbox_displayhandler.SetLootList(null, 0, SalesmanMessageType.MonsterBox, null, VikingsPType.None);
                }
            }
        }
    }

}
