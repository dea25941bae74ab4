/*
 * Shows the pre-battle screen for race mode and decides where the game goes when that screen is
 * left. Construction makes RaceMode both the current and next game state and builds the display.
 * It also records the active event's ID as the last one tried, or -1 when no event is active. Each
 * update forwards input to the display. When back or finish is reported, it starts the exit, fades
 * the screen and picks the next state.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using FendeMex.Events.CurrentEvent;
using FendeMex.Events.PreBattleDisplay;

namespace FendeMex.RaceMode
{
    class RaceModeManager
    {
        float ScreenTimer;
        /// <summary>
        /// Set once the exit has begun; it gates only the back button.
        /// </summary>
        bool Exiting;
        PreBattleDisplayManager prebattledisplay;
           
        int EVID;
        public RaceModeManager(Player player, EventHolder eventholder)
        {

            Game1.gamestate = GameState.RaceMode;
            // Setting both states to RaceMode leaves no transition pending.
            Game1.nextgamestate = GameState.RaceMode;

            prebattledisplay = new PreBattleDisplayManager(player,eventholder);


            if (CurrentEventStaticHolder.HasCurrentlyActiveEvent)
            {
                player.livestats.LastTriedEID = CurrentEventStaticHolder.QuickGet_CURRENTLYACTIVE_CheckFirst(true).Event_ID;
            }
            else
            {
                player.livestats.LastTriedEID = -1;
            }
        }

        public void UpdateRaceModeManager(float DeltaTime,Player player, EventHolder eventholder)
        {

            ScreenTimer += DeltaTime;

            bool IsBackPressed;
            bool IsFinishSelected;



            prebattledisplay.UpdatePreBattleDisplayManager(DeltaTime, player, out IsBackPressed, out IsFinishSelected, eventholder);



            // A finish selection is acted on even when Exiting is already true, but back is not.
            // If back and finish arrive in the same frame, the back branch below wins and the next
            // state is Menu.
            if ((!Exiting && IsBackPressed) || IsFinishSelected)
            {
                    prebattledisplay.StartExit();
                    Exiting = true;
                    Game1.screenfade.BeginFade(true);


                    if (IsBackPressed)
                    {
                        Game1.nextgamestate = GameState.Menu;
                        // This makes the menu open on the route-selection page instead of its
                        // first page.
                        FendeMex.TownMenu.MenuManager.ForceBackToRouteSelect = true;//for when you select back to get into the second page of events which is route
                    }
                    else
                    {
                        Game1.nextgamestate = GameState.GameSetUp;
                    }



            }


       
        }

        public void DrawRaceModeManager(SpriteBatch pointspritebatch)
        {

            prebattledisplay.DrawPreBattleDisplayManager(pointspritebatch);

        }
    }
}
