/*
 * Runs the premium-currency overlay from static flags that other screens set.
 * ActivatePremiumCurrencyManager stores the request type and raises ActivatePremiumSpendNow. On
 * the next UpdatePremiumCurrencyManager call the OverlayFrame opens and a new StatusBar is
 * created; after that, every frame updates both and inspects the button result. Real-money choices
 * start a store purchase while the overlay is still open, while the other choices take effect only
 * after the overlay reports that it has fully closed. While the overlay is active, touch, drag and
 * back-button input are cleared after the overlay's own update.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Iap;
using FendeMex.LootUsage;
using FendeMex.PremiumCurrency.Layout;
using FendeMex.LevelUpView;
using FendeMex.TownMenu.MessageDisplay;

namespace FendeMex.PremiumCurrency
{
    class PremiumCurrencyManager
    {
        # region public static

        /// <summary>
        /// The request type is shared between the static activators and the per-frame update, and
        /// it is read again when the overlay closes to decide what the result applies to.
        /// </summary>
        internal static IAPType iaptype;
        /// <summary>
        /// The activators set this to request an overlay. A new one opens only when none is active,
        /// and this flag is cleared when the overlay closes or a store purchase fails to start.
        /// </summary>
        internal static bool ActivatePremiumSpendNow = false;
        internal static bool PremiumOverlayactive = false;
        internal static bool IapOnlyStartedExitingThisFrame = false;
        /// <summary>
        /// When true, DrawPremiumCurrencyManager skips its second status bar draw. The constructor
        /// and the single-argument activator reset it.
        /// </summary>
        internal static bool HARDBLOCKSTATUSBAR = false;
        #endregion

        private OverlayFrame overlayframe;

        Layout.BUTTON_RESULT buttonResult;

        /// <summary>
        /// Lets other code send the status bar away before the overlay has fully closed; the flag
        /// is cleared as soon as it is acted on.
        /// </summary>
        internal static bool StartLerpingOffStatusBar = false;
        public StatusBar statusbar;

        # region constructor
        public PremiumCurrencyManager()
        {
            HARDBLOCKSTATUSBAR = false;
            overlayframe = new OverlayFrame();
            buttonResult = BUTTON_RESULT.NONE;
        }
        # endregion

        /// <summary>
        /// Drops the overlay state at once with no fade. The OverlayFrame and StatusBar objects
        /// keep whatever state they had.
        /// </summary>
        internal static void InstantDisable()
        {
            PremiumCurrencyManager.ActivatePremiumSpendNow = false;
            PremiumCurrencyManager.PremiumOverlayactive = false;
            PremiumCurrencyManager.IapOnlyStartedExitingThisFrame = false;
        }
        void ResetButtonResult()
        {
            buttonResult = Layout.BUTTON_RESULT.NONE;
        }
        public void UpdatePremiumCurrencyManager(float DeltaTime, Player player)
        {

            // The overlay is opened here and not in the activator because the frame and the new
            // StatusBar both need the current player.
            if (ActivatePremiumSpendNow && !PremiumOverlayactive)
            {
                PremiumOverlayactive = true;
                overlayframe.ActivateNewFrame(iaptype, player);
                statusbar = new StatusBar(player);

            }

            if (PremiumOverlayactive)
            {
                statusbar.UpdateStatusBar(DeltaTime, player);


                // The frame's Update returns false once its fade-out and layout exit are complete.
                bool overlayIsDoneWithUpdate = !overlayframe.Update(DeltaTime, player, ref buttonResult);
                if (overlayIsDoneWithUpdate)
                {

                    PremiumOverlayactive = false;
                    ActivatePremiumSpendNow = false;

                    // These results are applied only after the overlay has gone, so each choice
                    // takes effect after the closing animation.
                    if (buttonResult == BUTTON_RESULT.SPEND_PREMIUM_MONEY)
                    {
                        PremiumCurrencyResult.MakePurchase(iaptype, LayoutSharedData.hacksilverToSpend, player);

                        ResetButtonResult();
                    }
                    else if (buttonResult == BUTTON_RESULT.SENDHSOUL)
                    {
                        // Evolution goes ahead only if SpendHeroSouls reports success. The soul
                        // cost is read from LayoutSharedData.goldToSpend.
                        if (player.inventory.SpendHeroSouls(LayoutSharedData.goldToSpend) == true)
                        {

                            Game1.screenfade.BeginFade(true);
                            Game1.nextgamestate = GameState.EvolutionSetUp;


                            player.herostatusinfo.TryToEvolve(LevelUpViewManager.HeroIDForEvolve, player);

                            player.SaveThisPlayer(false, false);
                        }
                    }
                    else if (buttonResult == BUTTON_RESULT.SPEND_GOLD)
                    {
                        PremiumCurrencyResult.SpendGold(iaptype, LayoutSharedData.goldToSpend, player);

                        ResetButtonResult();
                    }
                    else if (buttonResult == BUTTON_RESULT.SPECIAL_ACTION)
                    {
                        PremiumCurrencyResult.DoSpecialAction(iaptype, player);

                        ResetButtonResult();
                    }
                }
                else if (
                    buttonResult == BUTTON_RESULT.SPEND_REAL_MONEY_Pile_Of_HackSilver ||
                    buttonResult == BUTTON_RESULT.SPEND_REAL_MONEY_Sack_Of_Hack ||
                    buttonResult == BUTTON_RESULT.SPEND_REAL_MONEY_Stash_Of_Hacksilver ||
                    buttonResult == BUTTON_RESULT.SPEND_REAL_MONEY_Chest_Of_HackSilver ||
                    buttonResult == BUTTON_RESULT.SPEND_REAL_MONEY_GoldChest_ofHackSilver ||
                    buttonResult == BUTTON_RESULT.SPEND_PREMIUM_MONEY

                    )
                {

                    // This branch runs while the overlay is still updating, so the store purchase
                    // starts in the same frame the result arrives. buttonResult is reset at the
                    // end so the purchase is not started again next frame.
                    SEngine.Logger.Print("REAL MONEY: " + LayoutSharedData.realmoneyToBeSpent);
                    SEngine.Logger.Print("GET HACKSILVER: " + LayoutSharedData.hacksilverToBePurchased.ToString());


                    // The IAP manager is created on first use.
                    if (Game1.iapmanager == null)
                        Game1.iapmanager = new IAPManager();


                    // Each real-money button maps to one product type. Any other result that
                    // reaches this branch, such as SPEND_PREMIUM_MONEY, leaves the type as None.
                    VikingsPType TYPETOUSE = VikingsPType.None;

                    if (buttonResult == BUTTON_RESULT.SPEND_REAL_MONEY_Pile_Of_HackSilver)
                        TYPETOUSE = VikingsPType.Pile_Of_HackSilver;
                    else if (buttonResult == BUTTON_RESULT.SPEND_REAL_MONEY_Sack_Of_Hack)
                        TYPETOUSE = VikingsPType.Sack_Of_Hack;
                    else if (buttonResult == BUTTON_RESULT.SPEND_REAL_MONEY_Stash_Of_Hacksilver)
                        TYPETOUSE = VikingsPType.Stash_Of_Hacksilver;
                    else if (buttonResult == BUTTON_RESULT.SPEND_REAL_MONEY_Chest_Of_HackSilver)
                        TYPETOUSE = VikingsPType.Chest_Of_HackSilver;
                    else if (buttonResult == BUTTON_RESULT.SPEND_REAL_MONEY_GoldChest_ofHackSilver)
                        TYPETOUSE = VikingsPType.GoldChest_ofHackSilver;

                    bool result = Game1.iapmanager.StartPurchase(TYPETOUSE, true);

                    // If the purchase cannot start, the overlay is dropped at once without a fade,
                    // the next tap release is cancelled and a purchase error message is added.
                    if (result == false)
                    {
                        ActivatePremiumSpendNow = false;
                        PremiumOverlayactive = false;
                        player.player.touchinput.CancelNextTapRelease = true;
                        AddDefaultMessages.AddPurchaseErrorMessage(player);

                    }

                    ResetButtonResult();
                }

                // The bar starts its exit when the overlay is fully gone or when
                // StartLerpingOffStatusBar is raised. StartExit ignores repeat calls once the exit
                // target is set.
                if (statusbar != null)
                {
                    if (overlayframe.IsFullyDeactivated() == true || StartLerpingOffStatusBar == true)
                    {
                        StartLerpingOffStatusBar = false;
                        statusbar.StartExit();
                    }

                    // An exiting bar is updated a second time in the same frame, so its lerp
                    // advances two steps per frame.
                    if (statusbar.isExiting == true)
                        statusbar.UpdateStatusBar(DeltaTime, player);
                }
            }





            // This runs after the overlay's own update, so the overlay still sees this frame's
            // input before it is cleared for everything else.
            if (PremiumOverlayactive)
            {
                player.player.touchinput.EmptyTouchInput(true);
                if (player.player.touchinput.DragVector != Vector2.Zero)
                {
                    player.player.touchinput.DragVector = Vector2.Zero;
                }
                player.inputmap.ConsumBackButton();
            }
        }

        # region external calls
        /// <summary>
        /// Calls resetAll before arming the overlay for the next update.
        /// </summary>
        internal static void ActivatePremiumCurrencyManager(IAPType iaptoactivate)
        {

            PremiumCurrencyResult.resetAll();
            PremiumCurrencyManager.HARDBLOCKSTATUSBAR = false;
            PremiumCurrencyManager.iaptype = iaptoactivate;
            PremiumCurrencyManager.ActivatePremiumSpendNow = true;
        }
        /// <summary>
        /// Differs from the single-argument overload only in leaving HARDBLOCKSTATUSBAR unchanged.
        /// </summary>
        internal static void ActivatePremiumCurrencyManager(IAPType iaptoactivate, LootList lootlist)
        {
            PremiumCurrencyResult.resetAll();
            PremiumCurrencyManager.iaptype = iaptoactivate;
            PremiumCurrencyManager.ActivatePremiumSpendNow = true;
        }
        #endregion

        /// <summary>
        /// When the overlay is active and HARDBLOCKSTATUSBAR is false, the status bar is drawn both
        /// under and over the frame. Setting the flag keeps only the copy under the frame.
        /// </summary>
        public void DrawPremiumCurrencyManager(SpriteBatch pointspritebatch)
        {

            if (statusbar != null && PremiumOverlayactive == true)
                statusbar.DrawStatusBar(pointspritebatch);

            if (PremiumOverlayactive == true)
            {
                overlayframe.DrawFrame(pointspritebatch);
                if (HARDBLOCKSTATUSBAR == false)
                    statusbar.DrawStatusBar(pointspritebatch);
            }

        }
    }
}
