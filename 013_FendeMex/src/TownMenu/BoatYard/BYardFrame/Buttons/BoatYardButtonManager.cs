/*
 * Keeps a buy-seat button, a buy-boat button, a question-mark button and an optional floating
 * "buy" icon. Each update handles the seat button first and the boat button second. A successful
 * purchase through either one rebuilds every button through ResetButtons, so costs and
 * affordability are read again from the player. The return value tells the caller whether anything
 * was bought, and the out flag reports a tap on the question mark.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Input;
using FendeMex.TownMenu.Recruitment.Heroes.HeroDetailView;
using FendeMex.TownMenu.Recruitment.WeaponsAssignment.WeaponsRack;

namespace FendeMex.TownMenu.BoatYard.BYardFrame.Buttons
{
    /// <summary>
    /// Shows a buy button for the boatbyuy.cs menu.
    /// </summary>
    class BoatYardButtonManager
    {
        BuySeatButton buyseatbutton;
        BuyBoatButton buyboatbutton;

        //a floating icon
        NewWeaponFoundIcon newbuyicon;
        /// <summary>
        /// At most one of these two flags is true after ResetButtons. They decide which button, if
        /// any, gets the floating icon.
        /// </summary>
        public bool UsingBuyIconForSeat;
        public bool UsingBuyForboat;

        QuestionMarkButton questionmarkbutton;

        public BoatYardButtonManager(Player player)
        {
            ResetButtons(player);
        }

        /// <summary>
        /// Rebuilds both buy buttons from the player's current state, so a purchase made earlier in
        /// the frame is reflected in the new costs. Each new BuyBoatButton runs its own all-boats
        /// check in its constructor.
        /// </summary>
        void ResetButtons(Player player)
        {
            buyseatbutton = new BuySeatButton(player);
            buyboatbutton = new BuyBoatButton(player);

            UsingBuyIconForSeat = false;
            UsingBuyForboat = false;

            // The seat takes priority. If both are affordable, only the seat button shows the
            // icon.
            if(buyseatbutton.buytext.CanAfford)
            {
                // newbuyicon is only replaced here. When nothing is affordable it keeps its
                // previous value, so the flags, not the field, guard every use.
                newbuyicon = new NewWeaponFoundIcon(ICONTYPE.BuySeat);
                UsingBuyIconForSeat = true;
            }
            else if(buyboatbutton.buytext.CanAfford)
            {
                newbuyicon = new NewWeaponFoundIcon(ICONTYPE.BuyBoat);
                UsingBuyForboat = true;
            }

            questionmarkbutton = new QuestionMarkButton();
            // This position is temporary, because each update moves the button relative to the
            // seat button.
            questionmarkbutton.vLocation = new Vector2(800f, 100f);
        }

        /// <summary>
        /// Passes straight through to the boat button, which switches its text to the max state
        /// when no next boat exists.
        /// </summary>
        public void CheckAllBoatsPurchased(Player player)
        {
            buyboatbutton.CheckAllBoatsPurchased(player);
        }

        /// <summary>
        /// Returns true after a seat purchase or a boat purchase. The boat case is folded into the
        /// same return value.
        /// </summary>
        public bool UpdateBoatYardButtonManager(SEngine.Input.TouchInput touchinput,float DeltaTime, Player player, Vector2 Offset,out bool TouchedQuestion)
        {
            bool SeatUpdateSuccess = buyseatbutton.UpdateBuySeatButton(DeltaTime, player, touchinput, Offset);

            if (UsingBuyIconForSeat || UsingBuyForboat)
            {
                newbuyicon.UpdateNewWeaponFoundIcon(DeltaTime);
            }

            // After a seat purchase, the max-seat state is refreshed on the old button before
            // ResetButtons replaces it.
            if (SeatUpdateSuccess)
            {
                buyseatbutton.CheckMaxSeats(player);
                ResetButtons(player);
            }

            bool BoatUpdateUpdateSuccess = buyboatbutton.UpdateBuyBoatButton(DeltaTime, player, touchinput, Offset);

            if (BoatUpdateUpdateSuccess)
            {
                // A boat purchase is reported as success as well, so the caller reacts to it
                // exactly as it does to a seat purchase.
                SeatUpdateSuccess = true;//quickfix otherwise we lose the vessel icon.
                ResetButtons(player);
            }

            // The button is re-anchored every frame: 283 scaled units above the seat button and
            // 380 to its right, at scale 2.5.
            questionmarkbutton.vLocation = buyseatbutton.ButtonLocation;
            questionmarkbutton.vLocation.Y -= 283f * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y;
            questionmarkbutton.vLocation.X += 380f;
            questionmarkbutton.scale = 2.5f;
            TouchedQuestion = questionmarkbutton.UpdateQuestionMarkButton(player, Offset);
            return SeatUpdateSuccess;
        }

        public void DrawBoatYardButtonManager(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            buyseatbutton.DrawSeatButton(pointspritebatch, Offset);
            if(UsingBuyIconForSeat)
            {
                // The icon is drawn at the location of whichever button its flag names.
                newbuyicon.DrawNewWeaponFoundIcon(pointspritebatch, Offset+buyseatbutton.ButtonLocation);
            }
            buyboatbutton.DrawBuyBoatButton(pointspritebatch, Offset);
            if (UsingBuyForboat)
            {
                newbuyicon.DrawNewWeaponFoundIcon(pointspritebatch, Offset + buyboatbutton.ButtonLocation);
            }

            questionmarkbutton.DrawQuestionMarkButton(pointspritebatch, Offset);
        }



    }
}
