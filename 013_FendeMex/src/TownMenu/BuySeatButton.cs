/*
 * Draws a seat-purchase button for the player's most recently selected boat and handles taps on
 * it. The constructor reads the seat cost for that boat's type once. It wraps that cost in a
 * GenericBuyText, which tracks affordability, the pop animation and the at-maximum state, and it
 * places the button above the floor. Each frame UpdateBuySeatButton tests the first released tap
 * against a 38 by 38 hit box, then either buys a seat or opens the premium currency prompt, and
 * consumes the tap. DrawSeatButton draws the text at the same offset location.
 */
using Microsoft.Xna.Framework;


namespace FendeMex.TownMenu
{
    class BuySeatButton
    {


        public BuySeatButton(Player player)
        {


            PlayerBoatData selectedboat = player.GetMostRecentlySelectedBoatData();

            // CurrentCostForSeat is assigned only here, so the amount later passed to the premium
            // currency prompt is the cost for the boat that was selected when this button was
            // built.
            CurrentCostForSeat = Economy.EconomyData.GetCostForBoatSeat(selectedboat.ThisBoatType);
          

            buytext = new FendeMex.GenericUI.GenericBuyText(CurrentCostForSeat, player);


            int i = FendeMex.Economy.BoatCosts.GetMaximumSeatsForThisBoat(selectedboat.ThisBoatType);
            // Must run after buytext is created, because CheckMaxSeats calls SetToMax on it.
            CheckMaxSeats(player);
             

            ButtonLocation = new Vector2(340, SEngine.Sengine.ReferenceScreenRes.Y - SceneData.PixelScale * SceneData.FloorHeight);
            // X is fixed at 340. Y starts at the floor top (reference height minus 3 × 19 = 57)
            // and is then lifted 209 units, scaled by the upward screen ratio.
            ButtonLocation.Y -= 209 * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y;

      
        }


        public void CheckMaxSeats(Player player)
        {
            PlayerBoatData selectedboat = player.GetMostRecentlySelectedBoatData();
            int i = FendeMex.Economy.BoatCosts.GetMaximumSeatsForThisBoat(selectedboat.ThisBoatType);
            // This only ever switches the text to its max state; nothing here switches it back.
            if (selectedboat.SeatsBuilt >= i)
            {
                buytext.SetToMax();

            }
        }


        public bool UpdateBuySeatButton(float DeltaTime, Player player, SEngine.Input.TouchInput touchinput, Vector2 Offset)
        {
            bool boatwasbought = false;

            // Taps are handled only while the page is at rest with no offset, but the buy text
            // still updates further down in every case.
            if (Offset == Vector2.Zero)
            {
                // A positive X marks an unconsumed release tap; a consumed tap is moved to -10000,
                // which fails this test.
                if (touchinput.ReleaseTapArray[0].X > 0) 
                {


                    if (Game1.screenfade.FadeActive)
                    {

                    }
                    else
                    {
                        if (SEngine.MathStuff.CheckPointCollision(true, Offset + ButtonLocation + new Vector2(0, -40), SceneData.PixelScale * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y, 38, 38, touchinput.ReleaseTapArray[0]))
                        {
                            if (buytext.CanAfford)
                            {
                                FendeMex.ExplodingFrontParticles.ExplodingCoinsManager.instance.Spawn(FendeMex.ExplodingFrontParticles.ParticleData.SPRITE.COIN, touchinput.ReleaseTapArray[0], 20);

                                PlayerBoatData selectedboat = player.GetMostRecentlySelectedBoatData();
                                bool newbought = TownMenu.BoatYard.TryToBuySeat.TryToBuySeatNow(player, selectedboat.ThisBoatType);
                                // Set whenever an affordable tap lands, even when TryToBuySeatNow
                                // reports that no new seat was added.
                                boatwasbought = true;

                                if (newbought)
                                {
                                    player.stats.BuyNewSeatIncreaseCount(1);
                                    if (TutorialSystem.TownMenuTutorial.TownTutorialManager.activetowntutorial == TutorialSystem.TownMenuTutorial.ActiveTownTutorial.ShowHintAboveBoatShop)
                                    {
                                        FendeMex.TutorialSystem.TownMenuTutorial.TownTutorialManager.DeactivateTutorial(player);
                                    }
                                    buytext.CheckCost(player);
                                }
                            }
                            else
                            {
                                Annalytics.gpgs.Gpgs_GeneralMetrics.PlayerattemptedToBuyBoatSeatWithNotEnoughMoney();
                                if (buytext.AtMax)
                                {
                                    PremiumCurrency.PremiumCurrencyManager.ActivatePremiumCurrencyManager(PremiumCurrency.IAPType.BoatSeatsAtMax, CurrentCostForSeat);
                                }
                                else
                                {

                                    PremiumCurrency.PremiumCurrencyManager.ActivatePremiumCurrencyManager(PremiumCurrency.IAPType.CannotAffordBoatSeat, CurrentCostForSeat);
                                }
                            }
                            // Consumes the tap so that no other button reacts to it this frame,
                            // whether or not a seat was bought.
                            touchinput.ReleaseTapArray[0] = new Vector2(-10000, -10000);



                            buytext.DoPopScale();


                        }




                    }

                }
            }

            buytext.UpdateGenericBuyText(DeltaTime, player);

            return boatwasbought;
        }

        public void DrawSeatButton(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch, Vector2 Offset)
        {

            buytext.DrawBuyText(pointspritebatch, Offset + ButtonLocation);



        }


        public FendeMex.GenericUI.GenericBuyText buytext;
        public Vector2 ButtonLocation;
        FendeMex.LootUsage.LootList CurrentCostForSeat;


    }
}
