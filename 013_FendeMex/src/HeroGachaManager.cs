/*
 * Switches the hero gacha screen between the grid view, a hero info tab and a dice roller; each
 * update drives exactly one of them, and the hero tab is checked before the dice roller. A single
 * sideways lerper slides the grid and the active sub screen together: its value is the grid's X
 * offset, and the sub screens draw at that value plus 1024. Dice results and completion are passed
 * back into the GridViewManager, while a grid selection or the use-dice press creates the hero tab
 * or the dice roller. UpdateHeroGachaManager returns true when the whole screen should close.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace FendeMex
{
    namespace TownMenu.CampFire.TravellingMerchantObjectReveal.HeroGacha
    {
        class HeroGachaManager
        {
            GridViewManager heroviewmanager;
            InfoStats.heroInfoTab heroinfotab;
            bool ShowingHeroTab;


            DiceRoller.DiceRollManager dicerollmanager;
            bool ShowingDiceRoller;

            /// <summary>
            /// Shared X offset for the grid and the sub screen; it is updated before the branches
            /// below, so all of them read this frame's value.
            /// </summary>
            LerpHandler_Float SidewaysLerperForSubScreen;

            public HeroGachaManager(Player player, VikingCharacters.VillagePeople.TravellingMerchent.TravellingSalesmanScheduler travellingSalesmanScheduler)
            {
                heroviewmanager = new GridViewManager(player, travellingSalesmanScheduler);
                ShowingHeroTab = false;
                // heroinfotab and dicerollmanager stay null until first needed; update and draw
                // only touch them while their flag is set.
                SidewaysLerperForSubScreen = new LerpHandler_Float();
            }

            //GachaConductedByUnlocker
            public bool UpdateHeroGachaManager(float DeltaTime, Player player, VikingCharacters.VillagePeople.TravellingMerchent.TravellingSalesmanScheduler travellingSalesmanScheduler, HeroInfo.HSData hsdata)
            {
                bool ExitNow = false;

                SidewaysLerperForSubScreen.UpdateLerpHandler(DeltaTime);

                if (ShowingHeroTab)
                {
                    bool ExitThisPage = false;
                    bool DoJumpExit = heroinfotab.UpdateheroInfoTab(DeltaTime, player, out ExitThisPage);
                    if (ExitThisPage)
                    {
                        // Leaving the tab restarts the sideways lerper, but the tab keeps being
                        // shown until it returns DoJumpExit.
                        SidewaysLerperForSubScreen.SetLerp(false, 0, 0, 3, true);
                    }
                    //false instantly
                    if (DoJumpExit)
                    {
                        // Clearing the flag hands control back to the grid on the next update, and
                        // the buttons are told the tab is gone.
                        ShowingHeroTab = false;
                        heroviewmanager.HeroTabClosed();
                    }
                }
                else if (ShowingDiceRoller)
                {
                    bool FinishedReceivingGacha;
                    bool ExitGachaManager;
                    //returns -1 if not changing dice val
                    //IsPressingUseDice threw off the lerper on horiz lerper
                    bool ThisGachaResultIsANewHeroOrWeapon;

                    int DiceValThatRolled = dicerollmanager.UpdateDiceRollManager(DeltaTime, SidewaysLerperForSubScreen.Value, player, out FinishedReceivingGacha, out ExitGachaManager, travellingSalesmanScheduler, out ThisGachaResultIsANewHeroOrWeapon,hsdata);

                    if (DiceValThatRolled != -1)
                    {
                        // The new-result flag becomes the grid's RollStopped argument, which when
                        // true also marks that slot as already held.
                        heroviewmanager.SetValue(DiceValThatRolled, ThisGachaResultIsANewHeroOrWeapon);
                    }

                    if (FinishedReceivingGacha)
                    {
                        // On completion the grid and buttons reset, a static flag on the merchant
                        // is raised, the sideways lerper restarts, and both the target and current
                        // world origin X are zeroed together.
                        heroviewmanager.ResetAfterGachaUnlock(travellingSalesmanScheduler, player);
                        VikingCharacters.VillagePeople.TravellingMerchent.TravellingMerchantGuy.GachaDropComplete = true;
                        SidewaysLerperForSubScreen.SetLerp(true, 0, 0, 3, false);

                        Sengine.TargetWorldOriginandScale.X= 0; Sengine.WorldOriginandScale.X = 0;
                    }

                    if (ExitGachaManager)
                    {
                        // Only the flag is cleared; the old roller object is kept but is no longer
                        // updated or drawn.
                        ShowingDiceRoller = false;
                    }

                    heroviewmanager.UpdateDuringDiceRoll(DeltaTime);
                }
                else
                {
                    bool PressedUseDice; bool Server;
                    // In grid mode the extra offset is zero, and ExitNow can only come from the
                    // grid or from the server reset below.
                    HeroInfo.HEROTYPE SelectedHero = heroviewmanager.UpdateGridViewManager(DeltaTime, player, Vector2.Zero, out ExitNow, out PressedUseDice, travellingSalesmanScheduler, out Server);

                    if (PressedUseDice)
                    {
                        // Each use-dice press builds a fresh roller and slides the grid left by
                        // 1024 so the roller comes in from the right.
                        dicerollmanager = new DiceRoller.DiceRollManager();
                        ShowingDiceRoller = true;
                        SidewaysLerperForSubScreen.SetLerp(false, 0, -1024, 3, true);
                    }

                    if (SelectedHero != HeroInfo.HEROTYPE.None)
                    {
                        // LevelOfLastThingSelected is the static rank the grid stored during this
                        // same update call; herostatuses is indexed by the hero type's integer
                        // value.
                        heroinfotab = new InfoStats.heroInfoTab(SelectedHero, HeroOrWeaponGrid.LevelOfLastThingSelected, player, player.herostatusinfo.herostatuses[(int)SelectedHero].GetEvolutionLevel());
                        ShowingHeroTab = true;

                        SidewaysLerperForSubScreen.SetLerp(false, 0, -1024, 3, true);
                    }

                    // A server time reset closes the screen at once and sets the merchant's static
                    // ForceReset flag.
                    if(Server)
                    {
                        ExitNow = true;
                        VikingCharacters.VillagePeople.TravellingMerchent.TravellingMerchantGuy.ForceReset = true;
                    }
                }

                return ExitNow;
            }

            public void DrawHeroGachaManager(SpriteBatch pointspritebatch,TownMenu.MainMenu.MainMenuManager mainmenumanager)
            {
                Vector2 Offset = Vector2.Zero;
                Offset.X = SidewaysLerperForSubScreen.Value;
                    
                // Draw order sets layering: grid, dice roller, optional main menu, hero tab, and
                // last the roller's PostDraw, which ends up on top of everything.
                heroviewmanager.DrawGridViewManager(pointspritebatch,Offset,ShowingDiceRoller);

                if (ShowingDiceRoller)
                {
                    dicerollmanager.DrawDiceRollManager(pointspritebatch, new Vector2(SidewaysLerperForSubScreen.Value + 1024,0));
                }

                if (mainmenumanager != null)
                {
                    mainmenumanager.DrawMainMenuManager(pointspritebatch);
                }

                if (ShowingHeroTab)
                {
                    heroinfotab.DrawheroInfoTab(pointspritebatch,new Vector2(SidewaysLerperForSubScreen.Value + 1024, 0));
                }

                if (ShowingDiceRoller)
                {
                    dicerollmanager.PostDraw(pointspritebatch);
                }
            }

        }
    }
}
