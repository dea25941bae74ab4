/*
 * Builds a top-up button for a purchase the player may be short on. If the resources cover the
 * cost, a tap simply reports a press to the caller. If they don't, a tap opens the
 * premium-currency overlay in alchemist-info mode and records the shortfall in the static
 * AlchemistData. Later updates step through a small state machine driven by WaitingForIAP and
 * static flags. It reopens the overlay after an IAP pop-up, and it auto-presses the button for
 * boat purchases once a purchase has been made. The static flags are shared by every button
 * instance.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using SEngine.Localization;
using SEngine.Objects;
using FendeMex.Annalytics.gpgs;
using FendeMex.GenericUI.AlchemistTopUp.AlchemistInfo;
using FendeMex.GenericUI.ResourcePurchase;
using FendeMex.LandBattles.SiegeTower.UpgadeSiegeTower;
using FendeMex.LootUsage;
using FendeMex.PremiumCurrency;
using FendeMex.TownMenu.Alchemist;

namespace FendeMex.GenericUI.AlchemistTopUp
{
    class AlchemistTopUpButton
    {
        public bool IsActive;
        ItemFrameBG itemframe;
        AlCs aic;
        int HSC;
        public Vector2 vLocation;
        GameObject PriceClr;
        GameObject HeadingClr;
        AlchemistButtonFrame buttonframe;
        HackSilver hacksilversprite;
        AlchemistGuy alchemistguy;

        string Header;

        public bool CanAffordWithHackSilver;
        public bool CanAffordWithResources;


        /// <summary>
        /// When set, the next update that finds the overlays closed reopens the alchemist-info
        /// view.
        /// </summary>
        internal static bool ForceBackToAlchemistView = false;

        internal static bool UsedHS = false;

        bool WaitingForIAP;

        /// <summary>
        /// Written on each paying tap and read after the overlay closes. WaitingForIAP only becomes
        /// true on an instance through such a tap, so this is set before that instance reads it.
        /// </summary>
        internal static AlchemistData acdc;


        LocationOfSpend ThisButtonBuySource;

        LootList shortbythismuch;

        /// <summary>
        /// Consumed by the first instance whose update sees it, which then returns true once.
        /// </summary>
        internal static bool ForcePress;

        internal static bool MadePurchase;

        internal static bool ForceResetViewNow;

        /// <summary>
        /// Takes priority over ForceBackToAlchemistView. It opens the IAP-only overlay and then
        /// arranges a return to the alchemist view.
        /// </summary>
        internal static bool ForceIAPPopUp;

        GameObject BuyText;

        public AlchemistTopUpButton(Player player, LootList lootlisttobuy,LocationOfSpend _ThisButtonBuySource)
        {

            CanAffordWithResources = false;

            ThisButtonBuySource = _ThisButtonBuySource;


            // Text 434 is the default heading, with 435 and 436 for boat seats and new boats. The
            // unaffordable heading set below replaces all of these.
            Header = Localization.GetText(434);
            bool MakeRed = false;
            if (_ThisButtonBuySource == LocationOfSpend.BoatSeat)
                Header = Localization.GetText(435);
            else if (ThisButtonBuySource == LocationOfSpend.NewBoat)
                Header = Localization.GetText(436);


            // IsActive and CanAffordWithResources are set as opposites here. IsActive means the
            // player must top up before buying.
            if (!player.inventory.CanPlayerAffordThs(lootlisttobuy))
            {

                Header = Localization.GetText(437);
                MakeRed = true;
                IsActive = true;
            }
            else
                CanAffordWithResources = true;


            buttonframe = new AlchemistButtonFrame();
            itemframe = new ItemFrameBG(3f, LootType.Copper);




            aic = new AlCs();

            // Only the shortfall is priced, so HSC covers what is missing rather than the full
            // loot list.
            shortbythismuch = player.inventory.GetLootListForHowMuchThePlayerCannotAfford(lootlisttobuy);
            HSC = aic.GetCostInHackSilver(shortbythismuch);

            hacksilversprite = new HackSilver(3f);
            hacksilversprite.vLocation.Y -= 0;



            HeadingClr = new GameObject();



            HeadingClr.scale = AssetContainer.TextBoxTextSize;
            HeadingClr.SetAllColours(ColourData.GoldTextColour);
            HeadingClr.vLocation.Y -= 35f * Sengine.ScreenRatioUpwardsMultiplier.Y;



            PriceClr = new GameObject();

            // Equal amounts count as affordable, so the price turns green when HSC is at most the
            // player's amount.
            if (!(HSC > player.inventory.Gipc(true)))
            {
                CanAffordWithHackSilver = true;
                PriceClr.SetAllColours(ColourData.MainGreen);
            }
            else
            {
                CanAffordWithHackSilver = false;
                PriceClr.SetAllColours(ColourData.MainRed);
            }

            PriceClr.scale = AssetContainer.TextScaleFour;
            PriceClr.vLocation.Y += 40f * Sengine.ScreenRatioUpwardsMultiplier.Y;
            PriceClr.vLocation.X = 40;

            if (MakeRed)
            {
                HeadingClr.SetAllColours(ColourData.MainRed);
            }

            alchemistguy = new AlchemistGuy(IsActive);




            hacksilversprite.vLocation = new Vector2(40,2);

            BuyText = new GameObject();
            BuyText.SetAllColours(ColourData.MainGreen);
            BuyText.vLocation.Y += 15;


        }

        public bool UpdateAlchemistTopUpButton(Player player, float DeltaTime, Vector2 Offset)
        {


            bool returntrue = false;


            // Each update while waiting first checks whether the premium overlay has closed. The
            // second block then runs in that same update if the purchase overlay is also idle.
            if (WaitingForIAP)//waiting for the premium currency processor to do a deal
            {
                if (!PremiumCurrencyManager.PremiumOverlayactive)
                {
                    WaitingForIAP = false;
                    //IF the player purchased whilst waiting, he will have just gone to this screen in the alcemist menu, if he bought something in teh siege towe, he needs to go
                    //back to this page

                    if (MadePurchase)
                    {
                        //AUtomatically press the button for the player.
                        if (acdc.spendloc == LocationOfSpend.NewBoat || acdc.spendloc == LocationOfSpend.BoatSeat)
                        {
                            // Only boat purchases are auto-pressed. For siege-tower purchases
                            // MadePurchase stays set and the siege view is told to rebuild its
                            // button instead.
                            MadePurchase = false;
                            ForcePress = true;
                        }
                    }


                }

                // Follow-up overlays open only after both the premium overlay and the purchase
                // services are idle.
                if (!WaitingForIAP && !Game1.purchaseoverlay.IsPurchaseActiave())//check purch services are done
                {


                    if (ForceIAPPopUp)
                    {
                        ForceIAPPopUp = false;
                        PremiumCurrencyManager.ActivatePremiumCurrencyManager(IAPType.IAPOnly);
                        WaitingForIAP = true;
                        // Chains the return: once this IAP-only overlay closes, the branch below
                        // reopens the alchemist view.
                        ForceBackToAlchemistView = true;


                    }
                    else if (ForceBackToAlchemistView)
                    {
                        // WaitingForIAP is set again, so this instance keeps watching the reopened
                        // overlay.
                        PremiumCurrencyManager.ActivatePremiumCurrencyManager(IAPType.AlchemistInfo);
                        ForceBackToAlchemistView = false;
                        WaitingForIAP = true;
                        if (acdc.spendloc == LocationOfSpend.NewBoat || acdc.spendloc == LocationOfSpend.BoatSeat)
                        {
                        }
                        else
                        {
                            // For non-boat purchases, this flags the siege-tower view so it builds
                            // a new top-up button.
                            LandBattles.SiegeTower.UpgadeSiegeTower.ManagerSiegeTowerView.TopUpButtonHolder.ForceMakeNewButton = true;
                        }
                    }
                    else if (UsedHS)
                    {
                    }





                }

            }

            #region Touch Input - If button has been prsded inform the parent button that it needs to use hacksilver, ensure that the screen is on focus
            // Input is only handled when the horizontal offset is exactly 0.
            if (Offset.X == 0)//if the view is active, this should be inactive, as it will be at 0
            {

                if (player.player.touchinput.MultiTouchTapArray[0].X >= 0)
                {
                    // The hit box is twice the frame's source width, 72 pixels, so it covers both
                    // frame halves.
                    if (MathStuff.CheckPointCollision(true, vLocation + Offset, buttonframe.scale, buttonframe.DrawRect.Width * 2, buttonframe.DrawRect.Height, player.player.touchinput.MultiTouchTapArray[0]))
                    {
                        // Whether or not hack silver covers the cost, the tap opens the
                        // alchemist-info overlay and records the shortfall in the same way.
                        if (IsActive && !CanAffordWithHackSilver)
                        {
                            WaitingForIAP = true;
                            PremiumCurrencyManager.ActivatePremiumCurrencyManager(IAPType.AlchemistInfo);

                            // The cost is stored as HSC * -2, and AlchemistData.GetHCS recovers
                            // HSC from it.
                            acdc = new AlchemistData(ThisButtonBuySource, HSC * -2, shortbythismuch);


                        }
                        else if (IsActive && CanAffordWithHackSilver)
                        {
                            WaitingForIAP = true;
                            PremiumCurrencyManager.ActivatePremiumCurrencyManager(IAPType.AlchemistInfo);
                            acdc = new AlchemistData(ThisButtonBuySource, HSC * -2, shortbythismuch);
                        }
                        else
                        {
                            // Resources already cover the cost, so the press goes straight to the
                            // caller.
                            returntrue = true;
                        }
                        // The tap is consumed whenever it lands on the button, so nothing beneath
                        // reacts to it.
                        player.player.touchinput.MultiTouchTapArray[0] = new Vector2(-1000, -1000);
                    }
                }

            }






            // Checked after the input block, so a forced press returns true even on updates where
            // the offset skips input.
            if (ForcePress)
            {
                ForcePress = false;
                returntrue = true;

            }

            #endregion

            alchemistguy.UpdateAlchemistGuy(DeltaTime);
            hacksilversprite.UpdateHackSilver(DeltaTime);


            return returntrue;
        }

        public void DrawAlchemistTopUpButton(SpriteBatch pointspritebatch, Vector2 Offset)
        {


          
            buttonframe.DrawAlchemistButtonFrame(pointspritebatch, Offset + vLocation);

            // The affordable layout shows the heading and a green buy label. The other layout adds
            // the price, the coin sprite and the alchemist.
            if (CanAffordWithResources)
            {
                TextFunctions.DrawJustifiedText(Header, HeadingClr.scale, HeadingClr.vLocation + Offset + vLocation, HeadingClr.GetColour(), HeadingClr.fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch, false, false);

                TextFunctions.DrawJustifiedText(Localization.GetText(430),
                    AssetContainer.TextScaleSix, Offset + vLocation + BuyText.vLocation, BuyText.GetColour(), HeadingClr.fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch, false, false);
            }
            else
            {
                TextFunctions.DrawJustifiedText(Header, HeadingClr.scale, HeadingClr.vLocation + Offset + vLocation, HeadingClr.GetColour(), HeadingClr.fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch, false, false);

                if (IsActive)
                {
                    // The price reads as "x" followed by the hack-silver count, for example "x25".
                    // It is green or red depending on affordability, as set in the constructor.
                    TextFunctions.DrawJustifiedText("x" + HSC.ToString(), PriceClr.scale, PriceClr.vLocation + Offset + vLocation, PriceClr.GetColour(), PriceClr.fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch, false, false);
                    hacksilversprite.DrawHackSilver(pointspritebatch, Offset + vLocation);
                }
                alchemistguy.DrawAlchemistGuy(pointspritebatch, Offset + vLocation);
            }



        }

    }
}
