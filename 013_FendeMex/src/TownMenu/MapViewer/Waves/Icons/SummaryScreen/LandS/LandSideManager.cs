/*
 * Assembles and drives the land half of a town's wave summary. It holds a heading, an optional
 * description, a battle button, rare finds, and either a next-midnight countdown or a flag, sword
 * or barricade icon. The constructor derives one land-battle availability flag from relic, chain
 * and barricade state, and that flag feeds the heading, button, rare finds and icon choice. Update
 * and draw both shift the offset by CentrePoint so that the button's hit area matches where it is
 * drawn. The heading is drawn before that shift because it places itself.
 */
#pragma warning disable CS0108 // member hides inherited member; missing new keyword

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.TownMenu.MapViewer.Waves.Icons.SummaryScreen.Generic;
using FendeMex.TownMenu.MapViewer.Waves.Icons.SummaryScreen.NotFoundS;
namespace FendeMex.TownMenu.MapViewer.Waves.Icons.SummaryScreen.LandS
{
    class LandSideManager
    {
        S_Heading heading = null;
        DescriptionLB description=null;
        Vector2 CentrePoint;
        BattleButton battlebutton = null;
        RareFindsFrame rarefinds;
        bool UseParagraph;

        TimeRemainingDisp timeremainingdeiplayer;
        bool UsingCountDown = false;

        bool SkipDrawRareFinds = false;

        bool IsReadyToBeBeatedForTheFirstTime = false;

        FlagOrSword flagprsword;
        public bool UsingFlagorSword = false;
        public LandSideManager(float WidthOfFrameWithoutHeading, Player player, TOWNSTATUS townstatus, RelicStatus rlicstatusclass,bool IsSeaCheckPoint, bool ChainIsBroken, int TownID, int Wave,int StaminaCost, ref HeroInfo.HSData hsdata)
        {
            // This is the centre of the right-hand half: for example, a frame 800 wide puts the
            // land contents at x = 200, mirroring SeaSideManager's negative quarter.
            CentrePoint = new Vector2(WidthOfFrameWithoutHeading * 0.25f, 0);

            // Starts true only for a relic the player holds with an intact chain, and the
            // barricade check below then narrows it.
            bool LandBattleIsAvailable_FromTimeCheck = (rlicstatusclass.Thisrelicstatus == RELICSTATUS.HELDBYPLAYER && ChainIsBroken == false);
            bool LandBattleIsAvailable_FromBarricadleCheck= rlicstatusclass.IsLandBattleAvailable();

            UsingCountDown = false;
            if(LandBattleIsAvailable_FromTimeCheck==true)
            {
                // If the barricade check fails, the battle is unavailable. With zero barricade
                // health the wait is time-based and a countdown is shown. Example: held, chain
                // intact, check false and health 0 gives the countdown, while health 5 gives none.
                if (LandBattleIsAvailable_FromBarricadleCheck == false)
                {
                    LandBattleIsAvailable_FromTimeCheck = false;
                    if (rlicstatusclass.BarricadeHealthRemaining==0)
                    {
                        timeremainingdeiplayer = new TimeRemainingDisp(rlicstatusclass);
                        UsingCountDown = true;
                    }
                    
                }

            }

            // Any remaining barricade health blocks the battle, whatever the earlier checks said.
            if (rlicstatusclass.BarricadeHealthRemaining > 0)
                LandBattleIsAvailable_FromTimeCheck = false;

            heading = new S_Heading(true, WidthOfFrameWithoutHeading, false, LandBattleIsAvailable_FromTimeCheck);

            // The barricade-check result, not the time-derived flag, goes in as the text getter's
            // availability argument.
            string text= LandTextGetter.GetLandBattleText(rlicstatusclass, out UseParagraph, ChainIsBroken, LandBattleIsAvailable_FromBarricadleCheck);

            if (UseParagraph == true)
            {
                description = new DescriptionLB(text);
            }

            battlebutton = new BattleButton(false, player, rlicstatusclass, IsSeaCheckPoint, ChainIsBroken, StaminaCost, LandBattleIsAvailable_FromTimeCheck, TutorialSystem.TownMenuTutorial.TownTutorialManager.activetowntutorial== TutorialSystem.TownMenuTutorial.ActiveTownTutorial.GoToFirstLandBattle);


            rarefinds = new RareFindsFrame(TownID, Wave,player, true, LandBattleIsAvailable_FromTimeCheck, ref hsdata);

            // During the first-land-battle tutorial the rare finds still update, but they are not
            // drawn.
            if (TutorialSystem.TownMenuTutorial.TownTutorialManager.activetowntutorial == TutorialSystem.TownMenuTutorial.ActiveTownTutorial.GoToFirstLandBattle)
            {
                
                SkipDrawRareFinds = true;
            }

            IsReadyToBeBeatedForTheFirstTime = false;
            // A battle that is available on a town never taken is a first capture, so the button
            // flashes and the heading turns green at the end of the constructor.
            if (LandBattleIsAvailable_FromTimeCheck==true &&  townstatus== TOWNSTATUS.NeverTaken)
            {
                IsReadyToBeBeatedForTheFirstTime = true;

            }



            // If the battle is unavailable, the barricade icon is built. A never-taken town gets
            // the sword. A held town, or one destroyed by a sinking ship, gets the flag, dimmed
            // unless the barricade check allows battle. Any other town status builds no icon.
            if (rlicstatusclass.Thisrelicstatus != RELICSTATUS.NOTHELD)
            {
                if(LandBattleIsAvailable_FromTimeCheck == false)
                {
                    UsingFlagorSword = true;
                    flagprsword = new FlagOrSword(false, true, false,false);
                   

                }else if (townstatus == TOWNSTATUS.NeverTaken)
                {
                    UsingFlagorSword = true;
                    flagprsword = new FlagOrSword(false, false, true, false);
                   
                }else if (townstatus == TOWNSTATUS.Held)
                {
                    UsingFlagorSword = true;
                    flagprsword = new FlagOrSword(true, false, false, LandBattleIsAvailable_FromBarricadleCheck);
                    
                }else if(townstatus == TOWNSTATUS.DestroyedBySinkingShip)
                {
                    UsingFlagorSword = true;
                    flagprsword = new FlagOrSword(true, false, false, LandBattleIsAvailable_FromBarricadleCheck);
              
                }

            }


            // An icon built for other statuses is kept but only drawn while the player holds the
            // relic.
            if (rlicstatusclass.Thisrelicstatus != RELICSTATUS.HELDBYPLAYER)
            {
                UsingFlagorSword = false;
            }



            battlebutton.SetFlashing(IsReadyToBeBeatedForTheFirstTime);
            if (IsReadyToBeBeatedForTheFirstTime)
                heading.SetBGToGreen();
        }
        /// <summary>
        /// Returns true once the countdown passes its target, and on every later frame. The ref
        /// flags are only ever set, never cleared, so the caller must reset them.
        /// </summary>
        public bool UpdateLandSideManager(float DeltaTime, Vector2 Offset, Player player, out bool PressedPlayLandBattle, ref bool IsForAds, ref bool IsForHackSilverStamins)
        {
            bool ReadyForBeatingUp = false;

           

            Offset += CentrePoint;

            if (UseParagraph)
                description.UpdateDescription(DeltaTime);

            PressedPlayLandBattle = battlebutton.UpdateBattleButton(player,Offset, DeltaTime);

            if (PressedPlayLandBattle==true && battlebutton.IsForAds==true)
            {
                IsForAds = true;
                IsForHackSilverStamins = true;
            }
            if (UsingCountDown)
            {
                ReadyForBeatingUp=timeremainingdeiplayer.UpdateTimeRemainingDisp();
                if (ReadyForBeatingUp)
                {
                    // A countdown implies a player-held relic with the battle unavailable, so the
                    // barricade icon was built and is not null. Here it returns to full colour.
                    flagprsword.SetAllColours(1, 1, 1);
                    flagprsword.SetAlpha(1);
                   

                }
            }




                rarefinds.UpdateRareFindsFrame(DeltaTime);

            return ReadyForBeatingUp;
        }
        public void DrawLandSideManager(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            heading.DrawS_Heading(pointspritebatch, Offset);
            Offset += CentrePoint;

            if (UseParagraph)
                description.DrawDescription(pointspritebatch, Offset);

            if (SkipDrawRareFinds == false)
            {
                rarefinds.DrawRareFindsFrame(pointspritebatch, Offset);
            }
            

            // The countdown replaces the button unless the button is in ads mode, and the icon
            // sits 100 units left of the button.
            if (UsingCountDown && battlebutton.IsForAds == false)
            {
                timeremainingdeiplayer.DrawTimeRemainingDisp(pointspritebatch, Offset);
            }
            else
            {
                battlebutton.DrawBattleButton(pointspritebatch, Offset);

                if (flagprsword != null)
                {
                    if (battlebutton.IsForAds==false)
                    {
                        if (UsingFlagorSword == true)
                        {
                            flagprsword.DrawFlagOrSword(pointspritebatch, Offset + battlebutton.button.vLocation + new Vector2(-100, 0));

                        }
                    }
                   
                }
            }
              
        }


    }
}
