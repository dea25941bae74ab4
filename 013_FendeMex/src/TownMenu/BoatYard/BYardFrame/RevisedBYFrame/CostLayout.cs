/*
 * Builds and runs the purchase box for either the next seat or the next boat. A SetOrBoatChecker
 * decides which of the two it is and the price. It feeds a ViewContainer that shows the cost and
 * an alchemist top-up button that starts the purchase. When that button is pressed, TryToBuy
 * checks unlock state and affordability, performs the purchase, and then starts a fade into the
 * boat reveal state. During the boat-shop tutorial it also shows a tap reminder and tops up
 * premium currency.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.Annalytics.gpgs;
using FendeMex.GenericUI.AlchemistTopUp;
using FendeMex.LandBattles.SiegeTower.UpgadeSiegeTower.ManagerSiegeTowerView;
using FendeMex.PremiumCurrency;
using FendeMex.TutorialSystem.TownMenuTutorial;

namespace FendeMex.TownMenu.BoatYard.BYardFrame.RevisedBYFrame
{
    /// <summary>
    /// This is i think the box in which you can buy a boat and see how much it costs.
    /// 
    /// </summary>
    class CostLayout
    {
        /// <summary>
        /// Public so that RevisedBYframemanager can choose its view from the same seat-or-boat
        /// result.
        /// </summary>
        public SetOrBoatChecker seatorboatcost;

        ViewContainer viewcontainer;

        /// <summary>
        /// Stays null outside the boat-shop tutorial, and every use checks for null.
        /// </summary>
        TextBoxBuutons.TapReminder tapper;
        Vector2 TapperPos;

        AlchemistTopUpButton alchemisttopupbutton;

        public CostLayout(Player player,Vector2 FrameTop)
        {
            seatorboatcost = new SetOrBoatChecker();
            // Must run before the ViewContainer and the top-up button are built, because both read
            // its cost.
            seatorboatcost.CheckSeatOrBoatAvailabilityAndCost(player);

            float Xshift = 0f;
            viewcontainer = new ViewContainer(player,seatorboatcost,FrameTop,Xshift);

            if (TownTutorialManager.activetowntutorial==ActiveTownTutorial.ShowHintAboveBoatShop)
            {
                tapper = new TextBoxBuutons.TapReminder(false, true, false);
                TapperPos = new Vector2(810f, FrameTop.Y+250f*Sengine.ScreenRatioUpwardsMultiplier.Y);
                TapperPos.Y += 30f;
                //make sure the tutorial setting always sets the gems at the tutorial
                if (player.inventory.Gipc(false) < 12 && !AlchemistTopUpButton.MadePurchase)
                {
                    player.inventory.Gipc(12 - player.inventory.Gipc(false), PCSource.StartOfGame);
                }
            }

            //alchemist topup
            LocationOfSpend locationofspend = LocationOfSpend.BoatSeat;
            // A boat at max seats means the purchase is for a new boat, so the spend location is
            // tagged to match.
            if(seatorboatcost.CurrentBoatAtMaxSeats)
            {
                locationofspend = LocationOfSpend.NewBoat;
            }
            alchemisttopupbutton = new AlchemistTopUpButton(player,seatorboatcost.costforThing,locationofspend);
            // Y follows the third resource icon plus the purchaser's own position, lowered by 130
            // scaled units. X ends fixed at 512 + 200 = 712.
            alchemisttopupbutton.vLocation =  viewcontainer.buylayout.resourcepurchaser.icons[2].vLocation;
            alchemisttopupbutton.vLocation += viewcontainer.buylayout.resourcepurchaser.vLocation;
            alchemisttopupbutton.vLocation.X = 512f;
            alchemisttopupbutton.vLocation.X += 200f;
            alchemisttopupbutton.vLocation.Y += 130f * Sengine.ScreenRatioUpwardsMultiplier.Y;

        }

        public bool UpdateCostLayout(Vector2 Offset,float DeltaTime,Player player)
        {//update cost layout
            // The top-up button's press, not the view container's return value, is what starts a
            // purchase.
            bool Pressed =alchemisttopupbutton.UpdateAlchemistTopUpButton(player,DeltaTime,Offset);
            viewcontainer.UpdateViewContainer(DeltaTime, player, Offset);

            if(Pressed)
            {
                TryToBuy(player,ref Pressed);
            }

            if (tapper != null)
            {
                tapper.UpdateSCreenSpaceTapReminder(DeltaTime, TapperPos + Offset);
            }

            // Pressed may already have been cleared by TryToBuy, so true means a purchase went
            // ahead.
            return Pressed;
        }

        void TryToBuy(Player player,ref bool Pressed)
        {
            if (seatorboatcost.AllBoatsPurchased && seatorboatcost.CurrentBoatAtMaxSeats)
            {
                Pressed = false;
            }

            // A boat that is not at max seats means the purchase is a seat.
            if (!seatorboatcost.CurrentBoatAtMaxSeats)//is a boat seat not a new boat.
            {
                // Affordability is read from the resource purchaser inside the view, not from the
                // checker.
                if (!viewcontainer.buylayout.resourcepurchaser.CanAfford)
                {
                    PremiumCurrencyManager.ActivatePremiumCurrencyManager(IAPType.CannotAffordBoatSeat);
                    Pressed = false;
                    Gpgs_GeneralMetrics.PlayerattemptedToBuyBoatSeatWithNotEnoughMoney();
                    return;
                }
      

                bool Success=TryToBuySeat.TryToBuySeatNow(player, player.GetMostRecentlySelectedBoatData().ThisBoatType);
                SwitchtoBuy(true);
            
            }//buying a seat.
            else
            { 
                // For a new boat, the next boat must have been unlocked through the guardian
                // before cost is considered.
                if (!seatorboatcost.AllBoatsPurchased && !seatorboatcost.NextBoatHasBeenUnlcokedThroughtGuardian)
                {//need to unlock boat via guardian.
                    PremiumCurrencyManager.ActivatePremiumCurrencyManager(IAPType.BoatNotUnlockedForPurchase);
                    Pressed = false;
                    return;
                }
                if (!viewcontainer.buylayout.resourcepurchaser.CanAfford)
                {
                    PremiumCurrencyManager.ActivatePremiumCurrencyManager(IAPType.CannotAffordBoat);
                    Pressed = false;
                    Gpgs_GeneralMetrics.PlayerattemptedToBuyBoatWithNotEnoughMoney();
                    return;
                }

                // The boat type comes from the checker, computed when this layout was built.
                player.boatdatamanager.UnlockNewBoat(seatorboatcost.nextboattype, player);
                SwitchtoBuy(false);
            }//buying a new boat
        }//update cost layout

        /// <summary>
        /// Tells the reveal manager whether a seat or a boat was bought, through two opposite
        /// static flags. It only starts the fade and sets the next game state if no fade is already
        /// running, so repeated presses during a fade don't restart it.
        /// </summary>
        void SwitchtoBuy(bool WasSeat)
        {
            NewBoatReveal.NewBoatRevealManager.BoatSeatWasPurchased = WasSeat;
            NewBoatReveal.NewBoatRevealManager.newBoatWasPurchased = !WasSeat;

            if(!Game1.screenfade.FadeActive)
            {
                Game1.screenfade.BeginFade(true);
                Game1.nextgamestate = GameState.BoatRevalSetUp;
            }

            return;
        }

        public void DrawCostLayout(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            viewcontainer.DrawViewContainer(pointspritebatch, Offset);
            alchemisttopupbutton.DrawAlchemistTopUpButton(pointspritebatch, Offset);

            if (tapper != null)
            {
                // Drawn last so it sits above the layout. It uses the position given in the last
                // update and takes no offset here.
                tapper.DrawTapReminder(pointspritebatch);
            }
        }

    }//cost layout
}
