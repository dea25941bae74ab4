/*
 * Shows an in-app purchase offer for the travelling merchant: IAPViewManager slides a black wall,
 * buy button, heading, loot preview and back button in and out, starts a store purchase when buy
 * is clicked, and reports when it is finished. Activate must run before the first update or draw,
 * since it builds the button, loot display, lerper and header from the message display handler.
 * IAP_Spcial_Heading draws a gold two-line localized heading with an optional countdown and
 * switches to a success message with a pop animation once the bought pack shows up on the player;
 * GridViewManager uses it as well. LootToGetDisplayer lays out one mini frame per reward over a
 * thin StuffBar_ForIAP bar.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using Localization = SEngine.Localization;

namespace FendeMex
{
    namespace TownMenu.CampFire.TravellingMerchantObjectReveal.IAP_View
    {

        class IAPViewManager
        {
            TMBlackWall blackwall;
            IAPButton iapbutton;

            LootToGetDisplayer lootdisplay;

            SEngine.LerpHandler_Float lerper;
            IAP_Spcial_Heading iapheader;
            Vector2 Offset;

            GenericUI.UITextButton Back_btn;

            bool Exiting;

            /// <summary>
            /// Pack type taken from the handler at Activate; None makes every update return true.
            /// </summary>
            Iap.VikingsPType inap;

            /// <summary>
            /// Number of purchased IAP indexes at Activate; a higher count later means a purchase
            /// finished while the view was open.
            /// </summary>
            int HackyThingForCancellingView;
            bool HasMadePurchase;
            /// <summary>
            /// Static flag read and cleared at the start of each update; when set, the buy button
            /// is switched to cannot-buy.
            /// </summary>
            internal static bool JustMadePurchaselOfFTB=false;

            public IAPViewManager()
            {
                blackwall = new TownMenu.CampFire.TravellingMerchantObjectReveal.TMBlackWall();

                Back_btn = GenericUI.ButtonGetter.GetBackButton();
            }

            public void Activate(VikingCharacters.VillagePeople.TravellingMerchent.TravellingGuyMessageDisplayHandler displayhandler, Player player)
            {
                blackwall.Activate();
                iapbutton = new TownMenu.CampFire.TravellingMerchantObjectReveal.IAP_View.IAPButton(displayhandler);
                lootdisplay = new TownMenu.CampFire.TravellingMerchantObjectReveal.IAP_View.LootToGetDisplayer(displayhandler);

                lerper = new SEngine.LerpHandler_Float();
                lerper.SetLerp(true, -800, 0, 3, false);
                // Offset is set at once so a draw before the first update uses the starting
                // position.
                Offset = new Vector2(0, lerper.Value);

                iapheader = new IAP_Spcial_Heading(displayhandler.apytype);

                Exiting = false;

                inap = displayhandler.apytype;

                HackyThingForCancellingView = player.travellingmerchentData.IAPIndexesPurchased.Count;
            }

            //Both exiting & internally timed clicking of buying
            public bool UpdateIAPViewManager(Player player, float DeltaTime)
            {
                bool ExitNow = false;

                // With no pack type the view still runs the rest of this update but already
                // returns true.
                if (inap == Iap.VikingsPType.None) { ExitNow = true; }


                //Check if the purchase of the FTB4 went success
                //Can only possibly call in this one spot, as this handle controls exit
                if (JustMadePurchaselOfFTB)
                {
                    iapbutton.SetCannotBuy();
                    JustMadePurchaselOfFTB = false;
                }


                lerper.UpdateLerpHandler(DeltaTime);
                Offset = new Vector2(0, lerper.Value);



                blackwall.UpdateBlackWall(DeltaTime);
                bool ClickedBuyButton = iapbutton.UpdateIAPButton(player, Exiting, Offset, DeltaTime);
                if (ClickedBuyButton)
                {
                    if (Game1.iapmanager == null)
                    {
                        // The IAP manager is created on the first buy click and kept on Game1 for
                        // later purchases.
                        Game1.iapmanager = new Iap.IAPManager();
                    }
                    bool success = Game1.iapmanager.StartPurchase(inap, true);

                    if (!success)
                    {//Only 1 type of error msg: purch activity paused, wait
                        // A false StartPurchase shows the purchase error message.
                        MessageDisplay.AddDefaultMessages.AddPurchaseErrorMessage(player);
                    }
                }

                lootdisplay.UpdateLootToGetDisplay(DeltaTime);
                iapheader.UpdateIAP_Spcial_Heading(DeltaTime, player, HasMadePurchase);


                // Back and purchase-complete checks run only once the slide-in has reached exactly
                // 0, or on the frame buy was clicked.
                if (lerper.Value == 0 | ClickedBuyButton)
                {
                    bool BackPressed = Back_btn.IsClicked(player.player.touchinput, Vector2.Zero, 0, 0, false);


                    if (HackyThingForCancellingView < player.travellingmerchentData.IAPIndexesPurchased.Count && !HasMadePurchase)
                    {//if purchase has gone through
                        // HasMadePurchase latches so this runs once, and it also lets the heading
                        // start checking for success.
                        HasMadePurchase = true;
                        iapbutton.SetCannotBuy();
                    }


                    // The back button, a buy click or a back tap starts the exit, but not while
                    // already exiting or while the purchase overlay reports active.
                    if ((BackPressed | ClickedBuyButton | player.inputmap.BackTapped) && !Exiting && !Game1.purchaseoverlay.IsPurchaseActiave())
                    {
                        player.inputmap.ConsumBackButton();
                        // Slides back from 0 to -800, the same distance the view came in from.
                        lerper.SetLerp(false, 0, -800, 3, false);
                        blackwall.Deactivate();
                        Exiting = true;
                        // Static flag raised on the merchant as the view starts leaving.
                        VikingCharacters.VillagePeople.TravellingMerchent.TravellingMerchantGuy.ForceStopTalking = true;
                    }
                }

                if (Exiting)
                {
                    // Exit completes only when the lerper has reached its target exactly.
                    if (lerper.Value == lerper.TargetValue)
                    {
                        ExitNow = true;
                    }
                }

                return ExitNow;
            }

            public void DrawIAPViewManager(SpriteBatch pointspritebatch)
            {

                // Everything is drawn with the shared slide offset, the wall first so the rest
                // sits on top.
                blackwall.DrawBlackWall(pointspritebatch, Offset);

                //Draw main items while rolling
                iapbutton.DrawIAPButton(pointspritebatch, Offset);

                iapheader.DrawIAP_Spcial_Heading(pointspritebatch, Offset, HasMadePurchase);

                lootdisplay.DrawLootToGetDisplayer(Offset, pointspritebatch);

                Back_btn.DrawButton(pointspritebatch, new Vector2(Offset.Y, 0), 1);
            }
        }

        /// <summary>
        /// Gold heading with two text lines at scale 6 and 5, centred near the top of a 1024-wide
        /// layout, plus an optional third timer line.
        /// </summary>
        class IAP_Spcial_Heading : GameObject
        {
            string Text;
            string TextTwo;

            /// <summary>
            /// Null until UpdateTimerString runs; draw skips the timer line while it is null.
            /// </summary>
            string TimeString;

            /// <summary>
            /// Once set it is never cleared, so the success text and pop stay for this heading's
            /// lifetime.
            /// </summary>
            bool IsSuccess;

            SEngine.Lerp.PopLerper popleroer;
            /// <summary>
            /// Zero means no pop yet; draw then keeps the normal text scale.
            /// </summary>
            float Pmult;

            Iap.VikingsPType vikingptype;

            /// <summary>
            /// Text ids are fixed here, and vikingptype is not set.
            /// </summary>
            public IAP_Spcial_Heading(bool MonsterBox)
            {
                SetUp();
                Text = SEngine.Localization.Localization.GetText(2153);
                TextTwo = SEngine.Localization.Localization.GetText(2154);

                Pmult = 0;
            }

            public IAP_Spcial_Heading(Iap.VikingsPType _vikingptype)
            {
                SetUp();
                Text = SEngine.Localization.Localization.GetText(2155);

                Pmult = 0;

                vikingptype = _vikingptype;

                // Other pack types get a single space, so draw always has a non-null second line.
                if (vikingptype == Iap.VikingsPType.FirstTimeBuyerPack_t05)
                    TextTwo = SEngine.Localization.Localization.GetText(2156);
                else if (vikingptype == Iap.VikingsPType.SecondTimeBuyerPack_t09)
                    TextTwo = SEngine.Localization.Localization.GetText(2157);
                else { TextTwo = " "; }
            }

            void SetUp()
            {
                scale = 6;
                SetAllColours(GenericUI.ColourData.GoldTextColour);
                vLocation = new Vector2(512, 100);
            }

            public void UpdateIAP_Spcial_Heading(float DeltaTime, Player player, bool HasMadePurchase=false)
            {
                AlphaCycle(0.3f, 1, 0.7f);
                UpdateColours(DeltaTime);

                // Success needs the caller's purchase flag, no premium overlay showing, and the
                // pack visible on the player: pet status 1 unlocked for the second-time pack, or
                // HasPurchasedFTBP0 for the first-time pack.
                if (HasMadePurchase && !PremiumCurrency.PremiumCurrencyManager.PremiumOverlayactive)
                {
                    if (
                        (vikingptype == Iap.VikingsPType.SecondTimeBuyerPack_t09 && player.petinventory.petstatuses[1].GetUnlcoked())
                        ||
                        (vikingptype == Iap.VikingsPType.FirstTimeBuyerPack_t05 && player.travellingmerchentData.HasPurchasedFTBP0)
                        )
                    {
                        Text = SEngine.Localization.Localization.GetText(2159);
                        TextTwo = SEngine.Localization.Localization.GetText(2160);
                        IsSuccess = true;
                    }
                }

                if (IsSuccess)
                {
                    // The pop lerper is created on the first success frame; its value is read
                    // before OnUpdate, so Pmult lags one step behind.
                    if (popleroer == null)
                    {
                        popleroer = new SEngine.Lerp.PopLerper(0, 1.5f, 1, 0.4f, 0.2f);
                    }
                    Pmult = popleroer.CurrentValue;
                    popleroer.OnUpdate(DeltaTime);

                }


            }

            public void UpdateTimerString(DateTime OfferEndsAt)
            {
                bool UsingLocal;
                // Rebuilt on each call as a localized prefix plus the time from
                // Game1.timemanager's now until OfferEndsAt, formatted as hours:minutes:seconds.
                TimeString = SEngine.Localization.Localization.GetText(2158) + TimeUtils.GetDifferenceInTimeAsString(OfferEndsAt, Game1.timemanager.GetDateTimeNow(out UsingLocal, false), @"hh\:mm\:ss", true);
            }

            public void DrawIAP_Spcial_Heading(SpriteBatch pointspritebatch, Vector2 Offset, bool HasMadePurchase)
            {

                float Extra = 1;

                // A non-zero Pmult multiplies both line scales, giving the pop effect after
                // success.
                if (Pmult != 0) { Extra *= Pmult; }


                // Alpha passed to the text calls is fixed at 1 here.
                fAlpha = 1;

                TextFunctions.DrawJustifiedText(Text, scale * Extra, vLocation + Offset, GetColour(), fAlpha, AssetContainer.PixelFont, pointspritebatch, false, true);
                // Offset is a struct copy, so stepping it down 30 units per line, scaled by the
                // screen ratio, does not affect the caller.
                Offset.Y += 30 * Sengine.ScreenRatioUpwardsMultiplier.Y;
                TextFunctions.DrawJustifiedText(TextTwo, 5 * Extra, vLocation + Offset, GetColour(), fAlpha, AssetContainer.PixelFont, pointspritebatch, false, true);

                if (TimeString != null)
                {
                    Offset.Y += 30 * Sengine.ScreenRatioUpwardsMultiplier.Y;
                    TextFunctions.DrawJustifiedText(TimeString, AssetContainer.TextBoxTextSize, vLocation + Offset, GetColour(), fAlpha, AssetContainer.PixelFont, pointspritebatch, false, true);
                }
            }
        }

        //Name a bit poo, avoiding confusion with this one: FendeMex.OldTownMenu.Guildhall.loot.GoldToGetDisplayer
        class LootToGetDisplayer
        {
            /// <summary>
            /// Builds one mini frame per loot entry, plus a leading premium-currency frame at index
            /// 0 when PremiumCurrency is above 0; loot entries are then read at i minus that shift.
            /// </summary>
            public LootToGetDisplayer(VikingCharacters.VillagePeople.TravellingMerchent.TravellingGuyMessageDisplayHandler displayhandler)
            {
                MainLocation = new Vector2(0, 300);

                frame = new StuffBar_ForIAP();

                int OffsetForMoneyFrame = 0;

                if (displayhandler.PremiumCurrency > 0)
                {
                    OffsetForMoneyFrame = 1;
                }

                miniframes = new Gashapon.GashaponMiniFrame[displayhandler.lootlist.lootentries.Count + OffsetForMoneyFrame];

                if (displayhandler.PremiumCurrency > 0)
                {
                    Gashapon.GashaponCalculator.GachaGen g = new Gashapon.GashaponCalculator.GachaGen();
                    g.MoneyCount = displayhandler.PremiumCurrency;
                    miniframes[0] =
                        new Gashapon.GashaponMiniFrame(Gashapon.GashaponCategories.PC, g);
                }

                for (int i = OffsetForMoneyFrame; i < miniframes.Length; i++)
                {
                    Gashapon.GashaponCategories cat = Gashapon.GashaponCategories.LootDrop;
                    Gashapon.GashaponCalculator.GachaGen g = new Gashapon.GashaponCalculator.GachaGen();

                    g.LootCount = displayhandler.lootlist.lootentries[i - OffsetForMoneyFrame].GetPieceCount();

                    // Only the six listed types are copied into g; any other type, Gold included,
                    // leaves loottypedrop unset here.
                    switch (displayhandler.lootlist.lootentries[i - OffsetForMoneyFrame].loottype)
                    {
                        case LootUsage.LootType.Wood:
                            g.loottypedrop = LootUsage.LootType.Wood;
                            break;
                        case LootUsage.LootType.Cloth:
                            g.loottypedrop = LootUsage.LootType.Cloth;
                            break;
                        case LootUsage.LootType.Nails:
                            g.loottypedrop = LootUsage.LootType.Nails;
                            break;
                        case LootUsage.LootType.Rope:
                            g.loottypedrop = LootUsage.LootType.Rope;
                            break;
                        case LootUsage.LootType.heroSoul:
                            g.loottypedrop = LootUsage.LootType.heroSoul;
                            break;
                        case LootUsage.LootType.Pet:
                            g.loottypedrop = LootUsage.LootType.Pet;
                            break;
                    }

                    // Gold entries use the Gold category with their piece count as money.
                    if (displayhandler.lootlist.lootentries[i - OffsetForMoneyFrame].loottype ==
                        LootUsage.LootType.Gold)
                    {
                        cat = Gashapon.GashaponCategories.Gold;
                        g.MoneyCount = displayhandler.lootlist.lootentries[i - OffsetForMoneyFrame].GetPieceCount();
                        g.moneydroptype =
                            LootUsage.MoneyDrop.MoneyPlenty;
                    }

                    miniframes[i] =
                        new Gashapon.GashaponMiniFrame(cat, g);
                }

                int horiz = 80;
                // Frames are spaced 160 apart and centred on X 512: 3 frames give Xresult 352, so
                // X 352, 512 and 672. With no frames these loops do nothing.
                float Xresult = 512 - ((miniframes.Length - 1) * horiz);

                for (int i = 0; i < miniframes.Length; i++)
                {
                    // Each frame is forced into its stopped state before it is placed.
                    miniframes[i].ForceStopForIAP();
                    miniframes[i].vLocation.X = Xresult + (i * horiz * 2);
                }
            }

            Gashapon.GashaponMiniFrame[] miniframes;
            StuffBar_ForIAP frame;
            Vector2 MainLocation;

            public void UpdateLootToGetDisplay(float DeltaTime)
            {
                for (int i = 0; i < miniframes.Length; i++)
                {
                    // Frames update against the fixed MainLocation, while the slide offset is
                    // applied only when drawing.
                    miniframes[i].UpdateMiniFrame(DeltaTime, MainLocation);
                }
            }

            public void DrawLootToGetDisplayer(Vector2 Offset, SpriteBatch pointspritebatch)
            {
                // The bar is drawn 10 units below the frames' base location and behind them.
                frame.DrawStuffBar_ForIAP(MainLocation + Offset + new Vector2(0, 10), pointspritebatch);

                for (int i = 0; i < miniframes.Length; i++)
                {
                    miniframes[i].DrawMiniFrame(pointspritebatch, MainLocation + Offset);
                }
            }


        }


        class StuffBar_ForIAP : GameObject
        {
            public StuffBar_ForIAP()
            {
                // A 1 by 50 source strip at (190, 0), scaled by vscale to 1024 wide and 4 tall;
                // origin X is zeroed so the draw position is the bar's left edge, while Y stays
                // centred.
                DrawRect = new Rectangle(190, 0, 1, 50);
                SetDrawOriginToCentre();
                DrawOrigin.X = 0; //stick bar to side
                vscale = new Vector2(1024, 4);
            }

            Vector2 vscale;

            public void DrawStuffBar_ForIAP(Vector2 OriginLeft, SpriteBatch pointspritebatch)
            {
                Draw(pointspritebatch, AssetContainer.UISheet, OriginLeft, vscale);
            }

            //no update
        }
    }
}
