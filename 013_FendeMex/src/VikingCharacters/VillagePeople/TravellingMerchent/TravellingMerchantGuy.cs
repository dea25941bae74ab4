/*
 * Runs the travelling merchant at the camp fire. It builds a TravellingSalesmanScheduler that
 * decides whether he appears and feeds the shared message handler, has the core game object speak
 * a matching line, and turns taps on him into reveals through MainMenuManager.merchantreveal.
 * Other code signals it through static flags, and StartedRoll, FinishedRoll, GachaDropComplete and
 * ForceStopTalking are cleared once handled. SetUpNewCalc must run before SetUpPartTwo, which
 * reads the new scheduler and the handler's message type. After a reveal starts, both run again
 * once the reveal manager reports inactive.
 */
using System;
using FendeMex.LootUsage;
using FendeMex.TownMenu;
using FendeMex.TownMenu.TextBoxBuutons;
using FendeMex.TownMenu.CampFire;
using FendeMex.Gashapon.BlackHandGachaGenerator;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;
using FendeMex.TutorialSystem.TownMenuTutorial;

namespace FendeMex.VikingCharacters.VillagePeople.TravellingMerchent
{
    class TravellingMerchantGuy
    {
        #region varialbes
        /// <summary>
        /// When set, the next construction rebuilds the schedule and merchant shop even though a
        /// scheduler exists, then clears the flag.
        /// </summary>
        internal static bool justloaded;
        private MerchantGuyCoreGameObject merchantobject;
        /// <summary>
        /// The static scheduler and handler outlive any one merchant. SetUpNewCalc replaces the
        /// scheduler and passes the handler by ref, so the new scheduler may replace it too.
        /// </summary>
        internal static TravellingSalesmanScheduler scheduler;
        internal static TravellingGuyMessageDisplayHandler travellingmerchanttextboxhandler;

        /// <summary>
        /// Copied from the scheduler in SetUpPartTwo, or forced on by the first-merchant tutorial.
        /// While false, only the post-reveal reset runs and nothing is drawn.
        /// </summary>
        private bool MerchantGuyIsActive;
        private MerchantTimeDisplay merchanttimedisplay;

        /// <summary>
        /// Set when a reveal starts. The first update after the reveal manager goes inactive then
        /// builds a new schedule.
        /// </summary>
        private static bool WaitingToResetCalculator;
        internal static bool ForceStopTalking;
        internal static bool ForceRecheckCalc;
        internal static bool StartedRoll = false;
        internal static bool FinishedRoll = false;
        internal static bool GachaDropComplete = false;
        internal static bool ForceReset = false;
        private int WaitingForThisBuyerPackToBePurchased; 

        #endregion

        #region constructor
        public TravellingMerchantGuy(Player player)
        {
            // -1 until an IAP offer is revealed.
            WaitingForThisBuyerPackToBePurchased=-1;
            merchantobject = new MerchantGuyCoreGameObject();
            // A first merchant, or one built right after a load, gets a fresh schedule and text, a
            // new merchant shop and a call to ExitNomad.
            if (scheduler == null || justloaded)
            {
                SetUpNewCalc(player); SetUpPartTwo(player);
                justloaded = false;
                TownMenu.MainMenu.MainMenuManager.merchantreveal.merchantshop = new MerchantShop.MerchantShopManager(player, false);
                TownMenu.ShortCuts.ShortCutmanager.ExitNomad(player);
            }
            // Reads the static handler without a null check, so it must be set by now. A pending
            // Gift forces the merchant to show and marks a reveal as available.
            if (travellingmerchanttextboxhandler.salesmanMessageType == SalesmanMessageType.Gift)
            {
                if (scheduler != null)
                {
                    scheduler.ShowingTravelingSalesManGuy = true;
                    TownMenu.CampFire.TravellingMerchantRevealManager.CanRevealSomething = true;
                }
            }

            // With nothing to give, the schedule is rebuilt before the text is chosen; otherwise
            // only visibility and text are refreshed. Either way this replaces any line spoken
            // during the first-time setup above.
            if (travellingmerchanttextboxhandler.salesmanMessageType == SalesmanMessageType.NothingToGive)
            {
                SetUpNewCalc(player); SetUpPartTwo(player);
            }
            else { SetUpPartTwo(player); }
        }
        #endregion





        #region methods
        public void SetUpNewCalc(Player player)
        {
            scheduler = new TravellingSalesmanScheduler(player,ref travellingmerchanttextboxhandler);
        }

        private void SetUpPartTwo(Player player)
        {
            MerchantGuyIsActive = scheduler.ShowingTravelingSalesManGuy;
            // The first-merchant tutorial overrides the scheduler and gives the tutorial line.
            // Otherwise he speaks only when the scheduler shows him, with text chosen by message
            // type.
            if (TownTutorialManager.activetowntutorial == ActiveTownTutorial.ShowMerchantForFirstTime)
            {
                MerchantGuyIsActive = true;
                merchantobject.SayThis(VillagePeople.TravellingMerchent.TravellingMerchantTextMaker.MerchantTextMaker.GetMerchecntTutorialRevealText(), false);
            }
            else if (MerchantGuyIsActive)
            {
                merchantobject.SayThis(VillagePeople.TravellingMerchent.TravellingMerchantTextMaker.MerchantTextMaker.GetText(travellingmerchanttextboxhandler.salesmanMessageType, player), false);
            }
           
        }

        public void UpdateTravellingMerchantGuy(float DeltaTime, Player player,TownMenu.CampFire.TravellingMerchantRevealManager merchantreveal)
        {
            if (MerchantGuyIsActive)
            {
                // Roll and drop flags are handled only while the merchant is active, so they stay
                // pending while he is hidden.
                if (StartedRoll)
                {
                    StartedRoll = false;
                    merchantobject.SayThis(VillagePeople.TravellingMerchent.TravellingMerchantTextMaker.MerchantTextMaker.GetRollString(), false);
                }
                if (FinishedRoll)
                { FinishedRoll = false; merchantobject.SayThis(VillagePeople.TravellingMerchent.TravellingMerchantTextMaker.MerchantTextMaker.GetRollComplete(), false); merchantobject.textbox.textbox.AutoCompleteParagraph(); }
                if (GachaDropComplete)
                {
                    GachaDropComplete = false;
                    merchantobject.SayThis(VillagePeople.TravellingMerchent.TravellingMerchantTextMaker.MerchantTextMaker.GetReRoll(), true);
                    merchantobject.textbox.textbox.AutoCompleteParagraph();
                }
                // The schedule is rebuilt on each update while this flag is set and no purchase
                // overlay is active.
                if (ForceRecheckCalc&& !Game1.purchaseoverlay.IsPurchaseActiave())
                {
                    SetUpNewCalc(player);
                    SetUpPartTwo(player);
                }
                if (ForceStopTalking)
                {
                    ForceStopTalking = false;
                    merchantobject.StopTalking();
                }
                bool TouchedTextBox = false;
                // True only for taps that survived the core object's can-reveal and online checks.
                bool merchatTapped = merchantobject.UpdateMerchantGuyCoreGameObject(DeltaTime, player, out TouchedTextBox);

                if (merchatTapped)
                {
                    if (!TownMenu.CampFire.TravellingMerchantRevealManager.IsActive)//can reveal something
                    {
                        bool Online;
                        DateTime didnty = Game1.timemanager.GetDateTimeNow(out Online,false);
                        // IAP offers and monster boxes proceed as if online, whatever the time
                        // manager reported.
                        if (travellingmerchanttextboxhandler.salesmanMessageType == SalesmanMessageType.IAPOffer||travellingmerchanttextboxhandler.salesmanMessageType==SalesmanMessageType.MonsterBox)
                        { 
                            Online = true;
                        }
                        // During the first-merchant tutorial the message is forced to Gift, the
                        // reveal starts regardless of connection, and the scheduler is told to
                        // stop showing him.
                        if (TutorialSystem.TownMenuTutorial.TownTutorialManager.activetowntutorial == TutorialSystem.TownMenuTutorial.ActiveTownTutorial.ShowMerchantForFirstTime)
                        {
                            TownMenu.CampFire.TravellingMerchantRevealManager.CanRevealSomething = false;
                            travellingmerchanttextboxhandler.salesmanMessageType = SalesmanMessageType.Gift;
                            TownMenu.MainMenu.MainMenuManager.merchantreveal.ActivateReveal(travellingmerchanttextboxhandler.salesmanMessageType, travellingmerchanttextboxhandler.gachapair, player, travellingmerchanttextboxhandler, scheduler);
                            merchantobject.StopTalking();
                            merchantobject.SayThis(VillagePeople.TravellingMerchent.TravellingMerchantTextMaker.MerchantTextMaker.GetAfterTutorialString(), true);
                            scheduler.ShowingTravelingSalesManGuy = false;
                        }
                        else
                        {
                            if (Online)
                            {
                                // Clearing CanRevealSomething makes the core object drop later
                                // taps, so the same reveal cannot start twice.
                                // WaitingToResetCalculator then schedules a fresh calculation for
                                // when the reveal closes.
                                TownMenu.CampFire.TravellingMerchantRevealManager.CanRevealSomething = false;
                                TownMenu.MainMenu.MainMenuManager.merchantreveal.ActivateReveal(travellingmerchanttextboxhandler.salesmanMessageType, travellingmerchanttextboxhandler.gachapair, player, travellingmerchanttextboxhandler, scheduler);
                                WaitingToResetCalculator = true;
                                merchantobject.StopTalking();
                                // Only IAP offers and monster boxes get a follow-up line; other
                                // types leave him silent after StopTalking.
                                if (travellingmerchanttextboxhandler.salesmanMessageType == SalesmanMessageType.IAPOffer)
                                {
                                    // Records which purchase this offer would be: with 2 packs
                                    // already bought, it stores 3.
                                    WaitingForThisBuyerPackToBePurchased = player.travellingmerchentData.IAPIndexesPurchased.Count + 1;
                                    merchantobject.SayThis(VillagePeople.TravellingMerchent.TravellingMerchantTextMaker.MerchantTextMaker.GetIAPText(travellingmerchanttextboxhandler), true);

                                }
                                else if (travellingmerchanttextboxhandler.salesmanMessageType == SalesmanMessageType.MonsterBox)
                                {
                                    merchantobject.SayThis(VillagePeople.TravellingMerchent.TravellingMerchantTextMaker.MerchantTextMaker.GetMonsterBoxText(travellingmerchanttextboxhandler), true);

                                }
                            
                            
                            
                            
                            }
                            else
                            {
                                // Without a connection, reveals are blocked and he says the
                                // offline line. The core object lifts the block later when the
                                // time manager reports being online.
                                TownMenu.CampFire.TravellingMerchantRevealManager.CanNotRevealAnythingDueToInternet = true;
                                merchantobject.SayThis(VillagePeople.TravellingMerchent.TravellingMerchantTextMaker.MerchantTextMaker.GetOffLineString(), true);
                            }
                        }
                    }
                    else
                    {


                        if (!TownMenu.CampFire.TravellingMerchantRevealManager.IsActive)
                        { merchantobject.SayThis(VillagePeople.TravellingMerchent.TravellingMerchantTextMaker.MerchantTextMaker.GetIAPText(travellingmerchanttextboxhandler), true); }


                    }
                }
                else
                {
                    if (merchantobject.IsTalking())
                    {

                        #region secondary measure : catch drift
                        // Handles taps that missed his hit box, outside any tutorial and after the
                        // merchant tutorial was shown. A release tap inside 512 to 800 by 300 to
                        // 600 screen units finishes unfinished text, or stops him talking if the
                        // text is already complete.
                        if (TownTutorialManager.activetowntutorial == ActiveTownTutorial.None && player.stats.NEWTUTORIALS_Shown[(int)NEWTUTORIALS.Town_ShownMerchentGuy])
                        {
                            if (player.player.touchinput.ReleaseTapArray[0].X > 0)
                            {
                                if (player.player.touchinput.ReleaseTapArray[0].X > 512 && player.player.touchinput.ReleaseTapArray[0].X < 800)
                                {
                                    if (player.player.touchinput.ReleaseTapArray[0].Y > 300 && player.player.touchinput.ReleaseTapArray[0].Y < 600)
                                    {
                                        if (merchantobject.textbox.textbox.paragraph.ParagraphIsComplete)
                                        {
                                            merchantobject.StopTalking();
                                        }
                                        else { merchantobject.textbox.textbox.paragraph.AutoCompleteParagraph(); }
                                    }
                                }
                            }
                        }
                        #endregion
                    }
                }
            }
            #region stuff to occur once reveal finishes
                // Runs even while the merchant is hidden, so a started reveal leads to a new
                // schedule and text as soon as the reveal manager reports inactive.
                if (WaitingToResetCalculator)
                {
                    if (!TownMenu.CampFire.TravellingMerchantRevealManager.IsActive)
                    { 
                        WaitingToResetCalculator = false;
                        SetUpNewCalc(player);
                        SetUpPartTwo(player);
                    }
                }
            #endregion

        }

        public void DrawTravellingMerchantGuy(SpriteBatch pointspritebatch)
        {
            // While inactive, nothing is drawn, including the bubble and tap reminder.
            if (MerchantGuyIsActive)
            {
                merchantobject.DrawMerchantGuyCoreGameObject(pointspritebatch);
            }
        }
        #endregion




    }
}
