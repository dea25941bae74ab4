/*
 * Runs the hero gacha grid screen: it owns the hero grid, its button set, a premium-currency
 * display, a heading and a bar, and moves them with two float lerpers. Each update refreshes the
 * heading and its countdown, then the buttons, then the offset lerper and the grid, then the
 * premium display, and last the vertical lerper. It returns the hero type the grid reports as
 * tapped, or None once exiting. While the dice roller is shown, the owner skips this update and
 * drives the grid through SetValue and UpdateDuringDiceRoll, then calls ResetAfterGachaUnlock or
 * HeroTabClosed when a sub screen finishes.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.TownMenu.CampFire.TravellingMerchantObjectReveal.HeroGacha.Icon;

namespace FendeMex
{
    namespace TownMenu.CampFire.TravellingMerchantObjectReveal.HeroGacha
    {
        class GridViewManager
        {
            /// <summary>
            /// Y comes from lerper on each update; the buttons read it before it is refreshed, so
            /// they get the previous frame's value.
            /// </summary>
            Vector2 Offset;
            HeroOrWeaponGrid grid;
            LerpHandler_Float lerper;
            ButtonManager.ThisButtonSet buttons;
            InfoStats.BlackScreen blackscreen;

            IAP_View.IAP_Spcial_Heading specialheading;
            IAP_View.StuffBar_ForIAP frame;
            /// <summary>
            /// Vertical slide for the black screen, heading, bar and grid when drawing; exit
            /// retargets it, and its value decides when ExitNow is raised.
            /// </summary>
            LerpHandler_Float Vertical_lerper;

            MercenaryGacha.NewBlackHand.PremiumCurrencyDisplay.PremiumCurrencyDisplayManager premiumdisplay;

            public GridViewManager(Player player, VikingCharacters.VillagePeople.TravellingMerchent.TravellingSalesmanScheduler travellingSalesmanScheduler)
            {
                // The premium display sits 275 units right of whatever sideways offset the caller
                // passes.
                PremiumDisplayOffset = new Vector2(275, 0);

                premiumdisplay = new MercenaryGacha.NewBlackHand.PremiumCurrencyDisplay.PremiumCurrencyDisplayManager();
                premiumdisplay.Activate(true);

                lerper = new LerpHandler_Float();
                lerper.SetLerp(true, -768, 0, 3, false);

                grid = new HeroOrWeaponGrid(true, travellingSalesmanScheduler, player);
                buttons = new ButtonManager.ThisButtonSet(player, travellingSalesmanScheduler);
                blackscreen = new InfoStats.BlackScreen(false);

                specialheading = new IAP_View.IAP_Spcial_Heading(true);

                frame = new IAP_View.StuffBar_ForIAP();

                Vertical_lerper = new LerpHandler_Float();
                Vertical_lerper.SetLerp(true, -768, 0, 3, false);

                Exiting = false;

                // The end time is read once here, so the countdown always measures against this
                // fixed moment even if the scheduler's box changes later.
                OfferEndsAt = travellingSalesmanScheduler.mbox.EndTime;
            }

            public void SetValue(int Value, bool RollStopped)
            {
                grid.SetValue(Value, RollStopped);
            }

            public void UpdateDuringDiceRoll(float DeltaTime)
            {
                grid.UpdateDuringDiceRoll(DeltaTime);
            }
            public void ResetAfterGachaUnlock(VikingCharacters.VillagePeople.TravellingMerchent.TravellingSalesmanScheduler travellingSalesmanScheduler, Player player)
            {
                grid.GachaCompleteResetAlpha();
                buttons.ResetAfterGacha(travellingSalesmanScheduler, player);
            }

            public void HeroTabClosed()
            {
                buttons.HeroTabClosed();
            }

            DateTime OfferEndsAt;

            /// <summary>
            /// Set on the first exit press; it stops the exit setup from running again and discards
            /// any later hero selection.
            /// </summary>
            bool Exiting;
            bool ShowingDiceRoller;

            Vector2 PremiumDisplayOffset;

            public HeroInfo.HEROTYPE UpdateGridViewManager(float DeltaTime, Player player, Vector2 ExtraOffset, out bool ExitNow, out bool PressedBuy, VikingCharacters.VillagePeople.TravellingMerchent.TravellingSalesmanScheduler travellingSalesmanScheduler, out bool ServerTimeResetSynch)
            {
                ExitNow = false; //not true for gacha frame

                HeroInfo.HEROTYPE ReturnVal = HeroInfo.HEROTYPE.None;


                specialheading.UpdateIAP_Spcial_Heading(DeltaTime, player);
                specialheading.UpdateTimerString(OfferEndsAt);


                //Do before updating buttons because bad positioning baby yeah
                bool PressedExit;
                // This runs before lerper advances, so the buttons are placed with last frame's
                // Offset plus the caller's sideways offset.
                buttons.UpdateThisButtonSet(DeltaTime, player, Offset + ExtraOffset, out PressedExit, out PressedBuy, travellingSalesmanScheduler, out ServerTimeResetSynch);
                if (PressedExit&!Exiting)
                {
                    Exiting = true;
                    // Exit retargets the vertical lerper from 0 to -1024 and tells the buttons and
                    // premium display to leave as well.
                    Vertical_lerper.SetLerp(false, 0, -1024, 3, true);
                    buttons.StartExit();
                    premiumdisplay.Exit();
                }

                lerper.UpdateLerpHandler(DeltaTime);
                Offset = new Vector2(0, lerper.Value);

                grid.UpdateHeroOrWeaponGrid(DeltaTime, ref ReturnVal, player, Offset);

                // Any tap the grid reported this frame is dropped while exiting, so no hero tab
                // opens mid-exit; ExitNow becomes true once the vertical value falls below -769.
                if (Exiting)
                {
                    ReturnVal = HeroInfo.HEROTYPE.None;
                    if (Vertical_lerper.Value < -769)
                    {
                        ExitNow = true;
                    }
                }

                // A true return from the premium display means an in-app purchase went through,
                // and the buttons are told so they can react.
                bool IAPWntThrough = premiumdisplay.UpdatePremiumCurrencyDisplayManager(DeltaTime, player, PremiumDisplayOffset + ExtraOffset);
                if (IAPWntThrough)
                {
                    buttons.IAPWasActivated();
                }

                // Advanced last, so the exit check above always sees the value from the previous
                // update.
                Vertical_lerper.UpdateLerpHandler(DeltaTime);
                return ReturnVal;
            }

            public void DrawGridViewManager(SpriteBatch pointspritebatch,Vector2 ExtraOffset, bool ShowingDiceRoller)
            {
                // The black screen only follows the vertical slide, not the caller's sideways
                // offset.
                blackscreen.DrawBlackScreen(pointspritebatch, new Vector2(0, Vertical_lerper.Value));

                premiumdisplay.DrawPremiumCurrencyDisplayManager(pointspritebatch, PremiumDisplayOffset + ExtraOffset);

                Vector2 ExtraOffsetWithLerp = new Vector2(0, Vertical_lerper.Value)+ExtraOffset;

                specialheading.DrawIAP_Spcial_Heading(pointspritebatch, ExtraOffsetWithLerp + new Vector2(-200, 0), false);

                Vector2 MainLocation = ExtraOffsetWithLerp;

                // With the dice roller shown, X is pinned to 0 and Y becomes 15% of the sideways
                // offset; e.g. sideways -1024 and vertical 0 give MainLocation (0, -153.6).
                if (ShowingDiceRoller)
                {//Move the items to the side
                    MainLocation.X = 0; //move to left bounds
                    MainLocation.Y = ExtraOffsetWithLerp.X*0.15f;
                }

                frame.DrawStuffBar_ForIAP(new Vector2(0, 300) + MainLocation, pointspritebatch);

                // The grid is skipped once its location reaches -1024 or less, i.e. fully past the
                // left edge of a 1024-wide layout.
                if (MainLocation.X > -1024)
                {
                    grid.DrawHeroOrWeaponGrid(pointspritebatch, MainLocation);
                }
                // The buttons use the update Offset rather than the draw location and get the
                // vertical value as a separate argument.
                buttons.DrawThisButtonSet(Offset + ExtraOffset, pointspritebatch,Vertical_lerper.Value);
            }
        }
    }
}
