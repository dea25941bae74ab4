/*
 * Shows a buy-boat price for the next boat after the player's most recently selected boat and
 * handles taps on it. The constructor works out the cost and the lock state. It marks the button
 * locked when the current boat still has seats left to build, or when the next boat's data entry
 * is not available for purchase. A tap then runs through these checks in order: all boats owned,
 * locked, not affordable. Only if all pass does UnlockNewBoat run and the update return true.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Input;
using System;
using FendeMex.Boats;
using FendeMex.GenericUI;
using FendeMex.PremiumCurrency;
using FendeMex.Annalytics.gpgs;
using FendeMex.Economy;
using FendeMex.LootUsage;

namespace FendeMex.TownMenu.BoatYard.BYardFrame.Buttons
{
    /// <summary>
    /// Buy a new boat.
    /// </summary>
    class BuyBoatButton
    {
        public GenericBuyText buytext;
        public Vector2 ButtonLocation;

        LootList BoatCost;
        /// <summary>
        /// Set in the constructor only. When true, a tap opens the not-unlocked popup instead of
        /// buying.
        /// </summary>
        public bool HasNotUnlockedBoatYet;

        BoatType nextboattype;

        bool AllBoatsPurchased;
        public BuyBoatButton(Player player)
        {
          

            PlayerBoatData pd = player.GetMostRecentlySelectedBoatData();

            // nextboattype comes back through the out argument and is the type later passed to
            // UnlockNewBoat.
            CostInfo ci = BoatCosts.GetNextBoatCosts(pd, out nextboattype);
            BoatCost = ci.GetAsLootList();
            buytext = new GenericBuyText(BoatCost,player);

            //check seat cost not upgraded yet -0 not unlock do that.
            int Maxseats = BoatCosts.GetMaximumSeatsForThisBoat(pd.ThisBoatType);
            // The button stays locked until every seat of the current boat is built. For example,
            // 3 of 4 seats built keeps it locked.
            if (pd.SeatsBuilt < Maxseats)
            {
                buytext.SetToLocked();
                HasNotUnlockedBoatYet = true;
            }

            //chceck hte boat is unlocked.
            if ((int)pd.ThisBoatType < 13)
            {
                // Types below 13 check the entry at the next index. Larger types skip the check,
                // so the index never goes past 13.
                if (!player.boatdatamanager.playerboatdata[(int)pd.ThisBoatType + 1].IsAvailableForPurchase)
                {
                    buytext.SetToLocked();
                    HasNotUnlockedBoatYet = true;
                }
            }

            //button location
            ButtonLocation = new Vector2(340f, SEngine.Sengine.ReferenceScreenRes.Y - (SceneData.PixelScale * SceneData.FloorHeight));
            // Raised 345 units, scaled by screen ratio, above the floor line set on the previous
            // line.
            ButtonLocation.Y -= 345f* SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y ;

            CheckAllBoatsPurchased(player);
        }

        public void CheckAllBoatsPurchased(Player player)
        {
            PlayerBoatData pd = player.GetMostRecentlySelectedBoatData();
            // A result of BoatType.Count means there is no next boat, so the button switches to
            // the max state and ignores taps.
            BoatType nextboatatcostcheck = BoatData.GetNextBoatUnlocked(pd.ThisBoatType);

            if(nextboatatcostcheck == BoatType.Count)
            {
                AllBoatsPurchased = true;
                buytext.SetToMax();
            }
        }

        /// <summary>
        /// Returns true only when UnlockNewBoat was reached. Every rejected tap returns false.
        /// </summary>
        public bool UpdateBuyBoatButton(float DeltaTime, Player player, TouchInput touchinput, Vector2 Offset )
        {
            bool Pressed = false;

            buytext.UpdateGenericBuyText(DeltaTime,player);

            // Taps are only tested while Offset is zero. Any other offset ignores them.
            if (Offset == Vector2.Zero)
            {
                // A non-positive X skips release slots that hold the consumed marker written
                // below.
                if(touchinput.ReleaseTapArray[0].X >0f)
                {
                // The hit box is tested 40 units above ButtonLocation.
                if (MathStuff.CheckPointCollision(true, Offset + ButtonLocation + new Vector2(0f, -40f), SceneData.PixelScale * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y, 38, 38, touchinput.ReleaseTapArray[0]))
                {
                    Pressed = true;
                }
                }
            }

            if (Pressed)
            {
                // The tap is consumed before any check, so a rejected press still cannot trigger
                // other buttons in the same frame.
                touchinput.ReleaseTapArray[0] = new Vector2(-10000f, -10000f);


                if (AllBoatsPurchased)
                {
                    Pressed = false;
                    return Pressed;
                }

                if (HasNotUnlockedBoatYet)// you're first boat will spring up saying you cant buy a latw boat yet.
                {
                    // A locked boat opens the not-unlocked popup, even if the player could afford
                    // it.
                    PremiumCurrencyManager.ActivatePremiumCurrencyManager(IAPType.BoatNotUnlockedForPurchase);
                    Pressed = false;
                    return Pressed;
                }

                if (!buytext.CanAfford)
                {
                    Gpgs_GeneralMetrics.PlayerattemptedToBuyBoatWithNotEnoughMoney();
                    // Unlike the locked case, this popup is given the boat's cost.
                    PremiumCurrencyManager.ActivatePremiumCurrencyManager(IAPType.CannotAffordBoat,BoatCost);
                    Pressed = false;
                    return Pressed;
                }

                player.boatdatamanager.UnlockNewBoat(nextboattype, player);

            }



            return Pressed;
        }

        public void DrawBuyBoatButton(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            buytext.DrawBuyText(pointspritebatch, Offset + ButtonLocation);
        }
    }
}
