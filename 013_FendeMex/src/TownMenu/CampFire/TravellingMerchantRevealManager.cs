/*
 * Runs the travelling merchant's full-screen views as a small state machine keyed by viewtype.
 * ActivateReveal opens the main shop view. When the shop reports a selection, SelectEntry builds
 * the matching sub-manager and switches to the IAP offer, the gift reveal or the monster box. Each
 * frame the update forwards to the current view's manager; when that manager reports it is done,
 * IsActive is cleared, menu dragging is unblocked and, except when the shop itself is exited,
 * ShortCutmanager.ExitNomad is called. The static IsActive flag is shared, and the back button is
 * consumed every frame while it is set.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.TownMenu.ShortCuts;
using FendeMex.VikingCharacters.VillagePeople.TravellingMerchent;
using FendeMex.TownMenu.CampFire.TravellingMerchantObjectReveal.IAP_View;
using FendeMex.TownMenu.CampFire.TravellingMerchantObjectReveal;
using FendeMex.TownMenu.CampFire.TravellingMerchantObjectReveal.HeroGacha;
using FendeMex.Gashapon.GachaRevealScreen;
using FendeMex.MerchantShop;

using FendeMex.Gashapon;

namespace FendeMex.TownMenu.CampFire
{
    class TravellingMerchantRevealManager
    {
        #region Variables
        /// <summary>
        /// Static, so it is shared across instances and readable without one; Update and Draw do
        /// nothing while it is false.
        /// </summary>
        internal static bool IsActive = false;
        /// <summary>
        /// Created lazily on the first SelectEntry call and reused for later IAP offers.
        /// </summary>
        IAPViewManager iapviewmanager;

        /// <summary>
        /// Selects which sub-manager Update and Draw use; that sub-manager must already have been
        /// built for the chosen value.
        /// </summary>
        SalesmanMessageType viewtype;
        GachaRevealManager gacharevealmanager;
        HeroGachaManager herogachamanager;
        public MerchantShopManager merchantshop;

        internal static bool CanRevealSomething = false;
        internal static bool CanNotRevealAnythingDueToInternet = false;

        internal static bool ForceTextUpdate = false;
        #endregion

        #region Init
        internal static void ActiavetTravellingMerchantRevealManager()
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// Builds a new shop for the player and shows the main select view; menu dragging is not
        /// blocked on this path.
        /// </summary>
        public void ActivateReveal(SalesmanMessageType travellertype, Gashapon.BlackHandGachaGenerator.GachaPair gachapairForAuto, Player player,
            TravellingGuyMessageDisplayHandler travellingguy_textbox_displayhandler = null, TravellingSalesmanScheduler travellingdudestuff = null)
        {
            merchantshop = new MerchantShopManager(player, true);
            viewtype = SalesmanMessageType.MerchantMainSelect;

                IsActive = true;
        }

        public void SelectEntry(SalesmanMessageType travellertype, Gashapon.BlackHandGachaGenerator.GachaPair gachapairForAuto,
            TravellingGuyMessageDisplayHandler travellingguy_textbox_displayhandler, TravellingSalesmanScheduler travellingdudestuff, Player player)
        {
            // A gift needs both the gift pair and the message handler. If either is missing, a
            // GPGS event is logged, with the missing handler reported first, and the method
            // returns before any state changes, so the current view stays.
            if (travellertype == SalesmanMessageType.Gift)
            {
                if (gachapairForAuto == null || travellingguy_textbox_displayhandler == null)
                {
                    if (travellingguy_textbox_displayhandler == null)
                    {
                        Annalytics.gpgs.GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_NO_MESSAGE_HANDLER", 1);
                    }
                    else
                    {
                        Annalytics.gpgs.GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_NO_GIFT", 1);
                    }
                    return;
                }
            }
            // Blocks menu dragging while a view is open; every close path in Update clears it
            // again.
            MenuPositionHandler.BlockMenuDrag = true;

            viewtype = travellertype;
            IsActive = true;
            ForceTextUpdate = false;

            // The IAP view manager persists across offers, whereas the gift and monster-box
            // managers are rebuilt on each call.
            if (iapviewmanager == null)
            {
                iapviewmanager = new IAPViewManager();
            }

            switch (travellertype)
            {
                case SalesmanMessageType.IAPOffer:
                    iapviewmanager.Activate(travellingguy_textbox_displayhandler, player);
                    break;
                case SalesmanMessageType.Gift:
                    // The gift is marked as given before the reveal is built, and a fresh shop is
                    // built alongside it.
                    player.travellingmerchentData.SetGiftGiven();
                    gacharevealmanager = new GachaRevealManager(gachapairForAuto, player, true, 0, GachaLocation.Merchant);
                    merchantshop = new MerchantShopManager(player, true);
                    break;
                case SalesmanMessageType.MonsterBox:
                    herogachamanager = new HeroGachaManager(player, travellingdudestuff);
                    break;
            }

            
        }

        public void UpdateTravellingMerchantRevealManager(float DeltaTime, Player player, TravellingMerchantGuy travellingmerchantguy, HeroInfo.HSData hsdata)
        {
            if (IsActive)
            {
                switch (viewtype)
                {
                    case SalesmanMessageType.MerchantMainSelect:
                        bool exited = false;
                        // Returns ShopIconType.Count when nothing was picked this frame; exited
                        // reports whether the shop was closed.
                        ShopIconType whatdidwedounderneath = merchantshop.UpdateMerchantShopManager(player, DeltaTime, out exited);

                        // Touch input is emptied every frame the shop is shown, after the shop has
                        // read it.
                        player.player.touchinput.EmptyTouchInput(true);
                        if (whatdidwedounderneath != ShopIconType.Count) //This is where the transition between the shop and scpecfic will occur
                        {
                            switch (whatdidwedounderneath)
                            {
                                case ShopIconType.FreeThing:
                                    // If GiveFreeStuff yields null, SelectEntry returns early and
                                    // the shop view stays active.
                                    SelectEntry(SalesmanMessageType.Gift, merchantshop.freestuff.GiveFreeStuff(), 
                                        TravellingMerchantGuy.travellingmerchanttextboxhandler, TravellingMerchantGuy.scheduler, player);
                                    break;
                                case ShopIconType.FTBP01: //This is where we want to load the FTBBuyer pack 01 options
                                    // ForceLootList updates the message handler by ref before it
                                    // is passed to SelectEntry, so the offer opens with the pack
                                    // just loaded.
                                    TravellingMerchantGuy.scheduler.ForceLootList(ShopIconType.FTBP01, player,
                                        ref TravellingMerchantGuy.travellingmerchanttextboxhandler);

                                    SelectEntry(SalesmanMessageType.IAPOffer, null, TravellingMerchantGuy.travellingmerchanttextboxhandler, TravellingMerchantGuy.scheduler, player);
                                    break;
                                case ShopIconType.FTBP02: //This is where we want to load the FTBBuyer pack 02 options
                                    TravellingMerchantGuy.scheduler.ForceLootList(ShopIconType.FTBP02, player,
                                        ref TravellingMerchantGuy.travellingmerchanttextboxhandler);

                                    SelectEntry(SalesmanMessageType.IAPOffer, null, TravellingMerchantGuy.travellingmerchanttextboxhandler, TravellingMerchantGuy.scheduler, player);
                                    break;
                                case ShopIconType.MonsterBox:
                                    // The loot list is loaded before SelectEntry builds the
                                    // HeroGachaManager from the scheduler.
                                    TravellingMerchantGuy.scheduler.ForceLootList(ShopIconType.FTBP02, player, ref TravellingMerchantGuy.travellingmerchanttextboxhandler);
                                    SelectEntry(SalesmanMessageType.MonsterBox, null, TravellingMerchantGuy.travellingmerchanttextboxhandler, TravellingMerchantGuy.scheduler, player);
                                    break;
                            }
                        }
                        else if (exited)
                        {
                            // Leaving the shop without a selection closes the screen without
                            // calling ExitNomad.
                            IsActive = false;
                            MenuPositionHandler.BlockMenuDrag = false;
                        }
                        

                        break;
                    case SalesmanMessageType.IAPOffer:
                        // Returns true once the IAP view has finished.
                        bool returnBool = iapviewmanager.UpdateIAPViewManager(player, DeltaTime);

                        if (returnBool)
                        {
                            IsActive = false;

                            MenuPositionHandler.BlockMenuDrag = false;

                            ShortCutmanager.ExitNomad(player);
                        }
                        break;
                    case SalesmanMessageType.Gift:
                        bool returnbool = gacharevealmanager.UpdateGachaRevealManager(DeltaTime, player);

                        if (returnbool)
                        {
                            IsActive = false;
                            MenuPositionHandler.BlockMenuDrag = false;
                            ShortCutmanager.ExitNomad(player);
                        }
                        break;
                    case SalesmanMessageType.MonsterBox:
                        bool monsterreveal =herogachamanager.UpdateHeroGachaManager(DeltaTime, player, TravellingMerchantGuy.scheduler, hsdata);

                        if (monsterreveal)
                        {
                            // ForceReset is consumed once: the merchant recalculates its offer
                            // before the screen closes.
                            if (TravellingMerchantGuy.ForceReset)
                            {
                                TravellingMerchantGuy.ForceReset = false;
                                travellingmerchantguy.SetUpNewCalc(player);
                            }
                            IsActive = false;
                            MenuPositionHandler.BlockMenuDrag = false;
                            ShortCutmanager.ExitNomad(player);
                        }
                        break;
                }
                // Consumed every frame while any view is open, so the back press does not reach
                // the menu underneath.
                player.inputmap.ConsumBackButton();
            }
        }

        public void DrawTravellingMerchantRevealManager(SpriteBatch pointspritebatch, FendeMex.TownMenu.MainMenu.MainMenuManager mainmenumanager)
        {
            if (IsActive)
            {
                switch (viewtype)
                {
                    case SalesmanMessageType.MerchantMainSelect:
                        merchantshop.DrawMerchantShopManager(mainmenumanager);
                        break;
                    case SalesmanMessageType.IAPOffer:
                        // Only the IAP view draws the main menu on top, and only when one is
                        // supplied.
                        iapviewmanager.DrawIAPViewManager(pointspritebatch);

                        if (mainmenumanager != null)
                        {
                            mainmenumanager.DrawMainMenuManager(pointspritebatch);
                        }
                        break;
                    case SalesmanMessageType.Gift:
                        gacharevealmanager.DrawGachaRevealManager(pointspritebatch); 
                        break;
                    case SalesmanMessageType.MonsterBox:
                        herogachamanager.DrawHeroGachaManager(pointspritebatch, mainmenumanager);
                        break;
                }
            }
        }
        #endregion
    }
}
