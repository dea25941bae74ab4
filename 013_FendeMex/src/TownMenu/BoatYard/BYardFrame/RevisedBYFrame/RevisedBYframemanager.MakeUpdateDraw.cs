/*
 * Owns the boatyard buy frame and picks one of three bodies to show. The all-boats panel is used
 * when there is no next boat. The locked-boat panel is used when the current boat is full but the
 * next boat is not unlocked. Otherwise the cost layout is shown. MakeNew rebuilds everything from
 * the player. It runs on construction, when the alchemist top-up asks for a reset, and after a
 * purchase once the reveal flag is set. Update and draw apply the same order of choice.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.GenericUI.AlchemistTopUp;
using FendeMex.TownMenu.BoatYard.BYardFrame.AllBoats;
using FendeMex.TownMenu.BoatYard.BYardFrame.BoatNotUnlocked;

namespace FendeMex.TownMenu.BoatYard.BYardFrame.RevisedBYFrame
{
    /// <summary>
    /// Used to manage a whole buy container
    /// </summary>
    partial class RevisedBYframemanager
    {
        MainFrame mainframe;
        QMButton qmbtn;
        CostLayout costlayout;
        /// <summary>
        /// Set after a purchase press. The rebuild then waits for HasBeenToRevealManager.
        /// </summary>
        bool WaitingToResetView;
        /// <summary>
        /// Static and shared across instances. This file only sets it false, in MakeNew.
        /// </summary>
        internal static bool HasBeenToRevealManager;
        //in here we define the possibilities of what this frame can be.

        BoatNotUnlockedManager boatnotunlockedmanager;

        //all boats
        bool UsingAllBoats;
        AllBoatsUpgradedAndPurchaseManager allboatsunlockedmanager;


        public RevisedBYframemanager(Player player)
        {
            MakeNew(player);
        }

        /// <summary>
        /// The question-mark button must exist before the cost layout and the panels, because its
        /// location serves as their frame top.
        /// </summary>
        void MakeNew(Player player)
        {
            mainframe = new MainFrame();
            qmbtn = new QMButton();
            costlayout = new CostLayout(player, qmbtn.questionmarkbutton.vLocation);

            HasBeenToRevealManager = false;
            UsingAllBoats = false;
            //check if we have an available boat unlocked or just a seat
            if(!costlayout.seatorboatcost.NextBoatHasBeenUnlcokedThroughtGuardian)
            {
                if(costlayout.seatorboatcost.CurrentBoatAtMaxSeats)
                { 
                    // Types below 13 have a next boat to show as locked. Higher types show the
                    // all-boats panel instead.
                    if ((int)player.boatdatamanager.GetMostRecentlySelectedBoatData().ThisBoatType < 13)
                    { 
                        boatnotunlockedmanager = new BoatNotUnlockedManager(player,costlayout.seatorboatcost.nextboattype, qmbtn.questionmarkbutton.vLocation.Y);
                    }
                    else
                    { 
                        UsingAllBoats = true;
                        allboatsunlockedmanager = new AllBoatsUpgradedAndPurchaseManager(player , qmbtn.questionmarkbutton.vLocation.Y);
                    }
                }
            }
        }//make new

        public void UpdateRevisedBYframemanager(float DeltaTime, Vector2 Offset, Player player,out bool TouchedQuestion)
        {
            // A one-shot request, cleared before the rebuild so it acts only once.
            if(AlchemistTopUpButton.ForceResetViewNow)
            {
                AlchemistTopUpButton.ForceResetViewNow = false;
                MakeNew(player);
            }

            if(WaitingToResetView && HasBeenToRevealManager)
            {
                MakeNew(player);
            }
            
            qmbtn.UpdateQMButton(DeltaTime,player,Offset,out TouchedQuestion);

            // The all-boats flag is checked first, then the locked-boat panel, and only then the
            // cost layout, which is the only body that can buy.
            if (UsingAllBoats)
            {
                allboatsunlockedmanager.UpdateAllBoatsUpgradedAndPurchaseManager(DeltaTime);
            }
            else if (boatnotunlockedmanager != null)
            {
                boatnotunlockedmanager.UpdateBoatNotUnlockedManager(DeltaTime);
            }
            else//cost layout
            {
                bool Pressed = costlayout.UpdateCostLayout(Offset, DeltaTime,  player);

                if (Pressed)
                {
                    // The tap is cleared so the same press cannot reach other buttons after the
                    // purchase.
                    player.player.touchinput.MultiTouchTapArray[0] =new Vector2(-1000f, -1000f);
                    WaitingToResetView = true;
                }
            }//cost layout

        }

        /// <summary>
        /// The frame and question mark are always drawn first. The body is chosen the same way as
        /// in the update.
        /// </summary>
        public void DrawRevisedBYframemanager(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            
            mainframe.DrawMainFrame(pointspritebatch, Offset);
            qmbtn.DrawQMButton(pointspritebatch, Offset);

            if (UsingAllBoats)
            {
                allboatsunlockedmanager.DrawAllBoatsUpgradedAndPurchaseManager(pointspritebatch, Offset);
            }
            else if (boatnotunlockedmanager != null)
            {
                boatnotunlockedmanager.DrawBoatNotUnlockedManager(pointspritebatch, Offset);
            }
            else//cost layout
            {
                costlayout.DrawCostLayout(pointspritebatch, Offset);
            }//cost layout

        }

    }
}
