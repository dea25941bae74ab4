/*
 * Runs the event results screen, which slides in and out vertically. The constructor starts Offset
 * lerping from the reference screen height up to 0. If the player's event score was not saved
 * because of a timeout, it shows a TimeError page and sets PersistentNetworkManager.GetEvent;
 * otherwise it shows the normal results contents. Each update advances the lerp and updates the
 * WavesFrame, and when the frame reports Claim it starts a slide out to 1200. The update returns
 * true once exiting and past 768, telling the caller the screen is finished.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using FendeMex.TownMenu.MapViewer;
namespace FendeMex.TownMenu.ReturnFromRaid.EventResults
{
    class EventResultsManager
    {      
        public  Vector2 Offset;
        LerpHandler_Float lerper;
        bool Exiting;
        WavesFrame frame;
        EventResultsContents eventsresuktscontainer;
        TimeError timeeror;
        bool usingTimeError;

        public EventResultsManager(Player player)
        {
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, Sengine.ReferenceScreenRes.Y, 0f, 3f, false);
            Offset = new Vector2(0, lerper.Value);
            Exiting = false;
            frame = new WavesFrame(RETURNFROMRAID_STATE.EventsResults, player);
            if(player.livestats.EventScoreNotSavedDueToTimeOutException)
            {
                usingTimeError = true;
                Network.PersistentNetworkManager.GetEvent = true;
                timeeror = new TimeError();
            }
            else
            {
                eventsresuktscontainer = new EventResultsContents(player);
            }
        }
        public bool UpdateEventResultsManager(float DeltaTime, Player player)
        {
            bool R = false;
            lerper.UpdateLerpHandler(DeltaTime);
            Offset = new Vector2(0, lerper.Value);
            bool Quit = false;
            bool Claim = false;
            bool NoContent = false;
            frame.UpdateWavesFrame(player, ref Quit, ref Claim, Offset, DeltaTime, ref NoContent, true);
            // Only one of eventsresuktscontainer and timeeror is ever created, so usingTimeError
            // must gate every access to them.
            if (usingTimeError == false) eventsresuktscontainer.UpdateEventResultsContents(DeltaTime);


            // Exiting stops later Claim frames from restarting the exit lerp.
            if (Claim == true && Exiting == false)
            {
                Exiting = true;
                lerper.SetLerp(false, 0, 1200, 3f, false);
            }

     

  
            // Because 768 is below the 1200 target, the caller gets true partway through the slide
            // rather than at its end.
            if (Exiting == true && lerper.Value>768) R = true;
            return R;
        }
        public void DrawEventResultsManager(SpriteBatch pointspritebatch)
        {
            // Draw order is frame background, then contents or the time error, then the frame on
            // top.
            frame.PreDrawWavesFrame(pointspritebatch, Offset);
            if (usingTimeError == false) eventsresuktscontainer.DrawEventResultsContents(pointspritebatch, Offset);
            else
            {
                timeeror.DrawTimeError(pointspritebatch, Offset);
            }
            frame.DrawWavesFrame(pointspritebatch, Offset, false);
        }
    }
}
