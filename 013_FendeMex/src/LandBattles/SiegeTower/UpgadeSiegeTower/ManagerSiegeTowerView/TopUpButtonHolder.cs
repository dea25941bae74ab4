/*
 * Wraps an alchemist top-up button for a siege tower upgrade and reports when a purchase should go
 * ahead. A press is accepted at once when resources cover the cost; when only hack silver covers
 * it, the holder waits until the premium currency overlay closes. It then reads the button's
 * static outcome flags to report a purchase, reopen an IAP-only overlay, or rebuild the button.
 * The analytics spend location comes from the levelled button type.
 */
using FendeMex.LandBattles.LevlledButtons;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.GenericUI;
using FendeMex.Annalytics;
using gpgs = FendeMex.Annalytics.gpgs;

using FendeMex.LootUsage;

using FendeMex.GenericUI.AlchemistTopUp;
using FendeMex.PremiumCurrency;

namespace FendeMex.LandBattles.SiegeTower.UpgadeSiegeTower.ManagerSiegeTowerView
{
    class TopUpButtonHolder
    {
        AlchemistTopUpButton alchemisttopupbutton;

        bool WaitingForIAPToClose = false;
        bool WaitingToGoBackToIAPSummary = false;
        /// <summary>
        /// Static, so one request rebuilds the button in whichever holder updates next, and is then
        /// cleared.
        /// </summary>
        internal static bool ForceMakeNewButton = false;

        private LootList lootlisttoBuy;
        gpgs.LocationOfSpend PlaceOfSpend;

        float YLoc;
        public TopUpButtonHolder(LootList _lootlisttoBuy,Player player, LevellButtonType lvlbuttontype, Vector2 IconLocationFromBuySTuffList)
        {
            lootlisttoBuy = _lootlisttoBuy;

            // Default kept for any button type not listed below.
            PlaceOfSpend = gpgs.LocationOfSpend.SiegeTower_Barracks;

            switch (lvlbuttontype)
            {
                case LevellButtonType.SiegeTower_MoreHeroes:
                    PlaceOfSpend = gpgs.LocationOfSpend.SiegeTower_Herores;
                    break;
                case LevellButtonType.SiegeTower_MoreRecruits:
                    PlaceOfSpend = gpgs.LocationOfSpend.SiegeTower_Barracks;
                    break;
                case LevellButtonType.SiegeTower_MoreBarSpeed:
                    PlaceOfSpend = gpgs.LocationOfSpend.SiegeTower_BarSpeed;
                    break;
                case LevellButtonType.SiegeTower_TrainTroops:
                    PlaceOfSpend = gpgs.LocationOfSpend.SiegeTower_RecruitTraining;
                    break;
            }
            
            // Only the Y of the icon location is kept; X is fixed at 830 in MakeButton.
            YLoc = IconLocationFromBuySTuffList.Y;

            MakeButton(player);
        }
        private void MakeButton(Player player)
        {
            #region Make the buy button
            alchemisttopupbutton = new AlchemistTopUpButton(player,lootlisttoBuy, PlaceOfSpend);
            alchemisttopupbutton.vLocation.Y = YLoc;
            alchemisttopupbutton.vLocation.X = 830;
            #endregion
        }
        /// <summary>
        /// returns true if buy pressed (with enough currency of either hack silver or otherwise)
        /// </summary>
        public bool UpdateTopUpButtonHolder(Player player, float DeltaTime, Vector2 Offset, out bool UsedHackSilverToBuy)
        {
            bool rv = false;
            UsedHackSilverToBuy = false;

            // The button is updated before any rebuild below, so pressed always comes from the
            // button that was on screen.
            bool pressed = (alchemisttopupbutton.UpdateAlchemistTopUpButton(player, DeltaTime, Offset));

            if (ForceMakeNewButton)
            {
                MakeButton(player);
                ForceMakeNewButton = false;
            }

            // Checked before the press handling, so a press that starts a wait is first examined
            // on the following update.
            if (WaitingForIAPToClose)
            {
                if (!PremiumCurrencyManager.PremiumOverlayactive)
                {
                    WaitingForIAPToClose = false;
                    // Only one outcome is taken per close, in this order.
                    if (WaitingToGoBackToIAPSummary)
                    {
                        MakeButton(player);
                    }
                    else if (AlchemistTopUpButton.MadePurchase)
                    {
                        // MadePurchase is static on AlchemistTopUpButton and is cleared here so
                        // the purchase is reported once.
                        AlchemistTopUpButton.MadePurchase = false;
                        rv = true;
                        UsedHackSilverToBuy = true;
                    }
                    else if (AlchemistTopUpButton.ForceIAPPopUp)
                    {
                        AlchemistTopUpButton.ForceIAPPopUp = false;
                        PremiumCurrencyManager.ActivatePremiumCurrencyManager(IAPType.IAPOnly);
                        // Both flags are set so the next close of this IAP-only overlay takes the
                        // rebuild branch.
                        WaitingToGoBackToIAPSummary = true;
                        WaitingForIAPToClose = true;
                        MakeButton(player);
                    }
                }
            }

            // A press that neither resources nor hack silver can cover returns false and starts no
            // wait.
            if (pressed)
            {
                if (alchemisttopupbutton.CanAffordWithResources)
                {
                    rv = true; 
                }
                else if (alchemisttopupbutton.CanAffordWithHackSilver)
                {
                    WaitingForIAPToClose = true;
                }
            }
            return rv;
        }
        public void DrawTopUpButtonHolder(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            alchemisttopupbutton.DrawAlchemistTopUpButton(pointspritebatch, Offset);
        }
    }
}
