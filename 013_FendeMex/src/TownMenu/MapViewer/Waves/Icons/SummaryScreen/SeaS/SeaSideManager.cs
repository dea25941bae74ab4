/*
 * Assembles and drives the sea half of a town's wave summary: heading, description, battle button,
 * checkpoint icon, barricade health and rare finds. Like LandSideManager, it offsets its contents
 * by a quarter-width, but to the left. When the land side is blocked it centres them and hides
 * barricade health and rare finds. The first-land-battle tutorial greys the button, darkens the
 * heading, and hides the checkpoint and stamina.
 */
#pragma warning disable CS0108 // member hides inherited member; missing new keyword

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

using FendeMex.TownMenu.MapViewer.Waves.Icons.SummaryScreen.Generic;
using FendeMex.TownMenu.MapViewer.Waves.Icons.SummaryScreen.NotFoundS;

namespace FendeMex.TownMenu.MapViewer.Waves.Icons.SummaryScreen.SeaS
{
    class SeaSideManager
    {
        S_Heading heading = null;
        Vector2 CentrePoint;
        DescriptionLB description = null;
        bool UsingDescription = false;
        BattleButton battlebutton = null;
        CheckPointIcon checkpointicon;
        BarricadeHealth barricadehealth;
        RareFindsFrame rarefindsicon;
        bool SkipDrawChackpoint = false;
        public SeaSideManager(float WidthOfFrameWithoutHeading, Player player, RELICSTATUS relicstatus, RelicStatus relicstatusclass, bool IsSeaCheckPoint, bool ChainIsBroken, int TownID, int Wave, int StaminaCost, bool _IsBlockingLandBattleDraw, ref HeroInfo.HSData hsdata)
        {
            // The field is declared after this constructor, but its initializer runs before the
            // constructor body, so this assignment stands.
            DrawInCentre_AndBlockHealthAndFinds=_IsBlockingLandBattleDraw;
           
            heading = new S_Heading(false, WidthOfFrameWithoutHeading,false);
            CentrePoint = new Vector2(-WidthOfFrameWithoutHeading * 0.25f, 0);
            if (DrawInCentre_AndBlockHealthAndFinds)
            {
                CentrePoint.X = 0;
                heading.vLocation.X = 0;
            }

           
           

            UsingDescription = false;

            string text = SeaTextGetter.GetTextForSeaBattleDescription(relicstatusclass, out UsingDescription, ChainIsBroken, IsSeaCheckPoint);
            description = new DescriptionLB(text);

            // for high seas
            if( TownID==0 && Wave==0)
            {
                // This runs after the text was built, so for the first town of the first wave the
                // chain override affects only the button.
                ChainIsBroken = false;
            }
            battlebutton = new BattleButton(true,player, relicstatusclass, IsSeaCheckPoint, ChainIsBroken, StaminaCost, true, DrawInCentre_AndBlockHealthAndFinds);
            
            checkpointicon = new CheckPointIcon(ChainIsBroken, IsSeaCheckPoint);

            barricadehealth = new BarricadeHealth(relicstatusclass, TownID, Wave);

            rarefindsicon = new RareFindsFrame(TownID, Wave, player,false, true, ref hsdata);

            // Clearing the flag does not move anything back, because CentrePoint and the heading
            // are already placed. It only lets barricade health and rare finds draw again.
            if (TutorialSystem.TownMenuTutorial.TownTutorialManager.activetowntutorial == TutorialSystem.TownMenuTutorial.ActiveTownTutorial.GoToFirstLandBattle)
            {
                battlebutton.SetGreyedOut();
                heading.Darken();
                DrawInCentre_AndBlockHealthAndFinds = false;
               SkipDrawChackpoint = true;
                battlebutton.DrawStamina = false;
            }

        }
        bool DrawInCentre_AndBlockHealthAndFinds = false;
        /// <summary>
        /// The offset is shifted by CentrePoint before the button hit test, and IsForAds is only
        /// ever set to true, never cleared.
        /// </summary>
        public void UpdateSeaSideManager( float DeltaTime, Vector2 Offset, Player player, out bool PressedPlay, ref bool IsForAds)
        {

            description.UpdateDescription(DeltaTime);

            Offset += CentrePoint;

            description.UpdateDescription(DeltaTime);

            PressedPlay = battlebutton.UpdateBattleButton(player, Offset, DeltaTime);
           if( PressedPlay == true && battlebutton.IsForAds == true)
            {
                IsForAds = true;
            }

            rarefindsicon.UpdateRareFindsFrame(DeltaTime);


            checkpointicon.UpdateCheckPointIcon(DeltaTime);


            if (barricadehealth != null)
                barricadehealth.UpdateBarricadeHealth(DeltaTime);


            description.Darken();
        }
        public void DRawSeaSideManager(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            
            heading.DrawS_Heading(pointspritebatch, Offset);
            
            Offset += CentrePoint;


            description.DrawDescription(pointspritebatch, Offset);

           
            // The checkpoint icon is hidden in ads mode and during the tutorial, and the button is
            // drawn last so it sits on top.
            if (  battlebutton.IsForAds==false && !SkipDrawChackpoint)
            checkpointicon.DrawCheckPointIcon(pointspritebatch, Offset);

            if (DrawInCentre_AndBlockHealthAndFinds == false)
            {
                if (barricadehealth != null)
                    barricadehealth.DrawBarricadeHealth(pointspritebatch, Offset);
                rarefindsicon.DrawRareFindsFrame(pointspritebatch, Offset);
            }

            battlebutton.DrawBattleButton(pointspritebatch, Offset);
            


        }

    }
}
