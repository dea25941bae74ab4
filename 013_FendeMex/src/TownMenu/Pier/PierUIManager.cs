/*
 * Pier UI layer that reports whether the hero's Yes button was pressed, which PierManager treats
 * as a request to start the raid. The boat info box is created only when BoatInfoData finds fewer
 * base-camp units than seats. The rate-our-game flow is created only when the RateGame tutorial is
 * active at construction. Update and draw then drive whichever of these exist.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using PixelCharacter;
using FendeMex.VikingCharacters.CharacterManager;
using SEngine;
using SEngine.Input;
using SEngine.Text;
using FendeMex.GenericUI;
using FendeMex.TownMenu.Pier.BoatInfoBox;
using FendeMex.TownMenu.Pier.RateOurGame;
using FendeMex.TutorialSystem.TownMenuTutorial;
using FendeMex.VikingCharacters.VillagePeople.PierGuy;

namespace FendeMex.TownMenu.Pier
{
    class PierUIManager
    {
        bool UsingInfoTab;
        BoatInfoBoxManager boatinfobox;

        RateOurGameManager rateourgamemanager;

        public PierUIManager(Player player) 
        {
            Vector2 World_OriginOffset = World.ScreenOriginData.GetScreenOriginForThisScreenType(MenuState.Pier);
            World_OriginOffset += new Vector2(-100, 0);

            World_OriginOffset.Y = -250;
            World_OriginOffset.X -= 400;
            World_OriginOffset.Y += 100;


            UsingInfoTab = false;

            // This call also stores the seat count, and any shortfall, in BoatInfoData's static
            // fields.
            if (BoatInfoData.DoesBoatHaveInfoTab(player))
            {
                boatinfobox = new BoatInfoBoxManager();
                UsingInfoTab = true;
            }

            if (TownTutorialManager.activetowntutorial== ActiveTownTutorial.RateGame)
            {
                rateourgamemanager = new RateOurGameManager();
                TownTutorialManager.activetowntutorial = ActiveTownTutorial.RateGame;
            }

        }
        public bool UpdatePierUIManager(float DeltaTime ,Player player, bool IsPlayingExitAnimation,  FendeMex.VikingCharacters.CharacterManager.Hero.HeroManager heromanger , PierGuy pierguy )
        {
            bool Didpress = false;


            if (TownTutorialManager.activetowntutorial== ActiveTownTutorial.RateGame)
            {
                rateourgamemanager.UpdateRateOurGameManager(DeltaTime, player, pierguy);
            }
        


            // A Yes on the hero's text box counts as a press whether or not the exit animation is
            // playing.
            if (heromanger.LastButtonPressed== TownMenu.TextBoxBuutons.ButtonType.Yes)
            {
                Didpress = true;
            }

            if (IsPlayingExitAnimation)
            {
             
            }
            else
            {
                // The info box is updated only while the raid exit animation is not playing, but
                // it is drawn either way.
                if (UsingInfoTab)
                {
                    boatinfobox.UpdateBoatInfoBoxManager(DeltaTime, player);
                }
            }


            return Didpress;
        }
        public void DrawPierUIManager(SpriteBatch pointspritebatch, bool RaidAnimationPlaying)
        {
            if (!RaidAnimationPlaying)
            {
               
            }
            else
            {
               
            }

            if (UsingInfoTab)
            {
                boatinfobox.DrawBoatInfoBoxManager(pointspritebatch);
            }

            // The rating flow is drawn after the info box.
            if (TownTutorialManager.activetowntutorial== ActiveTownTutorial.RateGame)
            {
                rateourgamemanager.DrawRateOurGameManager(pointspritebatch);
            }
        }


    }
}
