/*
 * Controls the daily check-in submenu. On setup it checks for a new day and asks the time manager
 * whether server time is available, then shows either the calendar or a no-internet message.
 * Content slides in horizontally while a back button slides in from the left. Pressing the button
 * slides both out, and the update reports true once the button has left the screen.
 */
using Android.OS;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;
using FendeMex.Game.Tutorial;
using FendeMex.GenericUI;
using FendeMex.Gashapon.GachaRevealScreen;
using FendeMex.Gashapon;
using FendeMex.TownMenu.Dailies.Calendar;
using FendeMex.TownMenu.Dailies.InternetMessage;

namespace FendeMex.TownMenu.Dailies
{
    class DailiesManager
    {
        private DailiesFrame dailiesframe;
        private LerpHandler_Float lerper;
        private CalendarManager calendarmanager;
        private Vector2 Offset;
        private bool HasServerTime;
        private bool Exiting;
        private NoInternetManager nointernet;
        private UITextButton backbutton;
        private LerpHandler_Float BBLerper;

        public DailiesManager(Player player)
        {
            SetUp(player);
        }

        private void SetUp(Player player)
        {
            player.checkInSystem.CheckForNewDay(player);

            // Only the out flag is kept here; it decides which of the two screens is built below.
            Game1.timemanager.GetDateTimeNow(out HasServerTime, false);


            lerper = new LerpHandler_Float();
            // Recreated on every setup, so a retry after the no-internet screen slides the content
            // in again from 1024.
            lerper.SetLerp(true, 1024, 0, 3f, false); 
             
            if (HasServerTime == false)
            {
                nointernet = new NoInternetManager();
            }
            else
            {
                dailiesframe = new DailiesFrame();
                calendarmanager = new CalendarManager(player);

            }

            backbutton = ButtonGetter.GetBackButton();


            // Created only on the first setup, so retries leave the back button where it is.
            if (BBLerper == null)
            {   
                BBLerper = new LerpHandler_Float();
                BBLerper.SetLerp(true, -300, 0, 3f, false);
            }

            // Clears a pending shortcut request for this submenu once it has opened.
            if (TownShortcut_OverrideManager.ForceOpenThisSubMenu == SHOPTYPE.DailyCheckIn)
            {
                TownShortcut_OverrideManager.ForceOpenThisSubMenu = SHOPTYPE.None;
            }
        }


        public bool UpdateDailiesManager(float DeltaTime, Player player)
        {
            bool Quit = false;
                lerper.UpdateLerpHandler(DeltaTime);
                Offset = new Vector2(lerper.Value, 0);
            

            BBLerper.UpdateLerpHandler(DeltaTime);



            if (HasServerTime == false)
            {
                bool TryAgain = nointernet.UpdatNoInternetManager(player, DeltaTime);
                if (TryAgain == true)
                {
                    // The no-internet screen reports true after it has flown off. Setting up again
                    // re-reads server time and, if it is found, builds the calendar, which is
                    // updated in this same call.
                    SetUp(player);
                }
            }

            if (HasServerTime == true)
            {
                calendarmanager.UpdateCalendarManager(DeltaTime, player);
            }



            // The back button works only once it has fully slid in, and the consumed back press is
            // not seen by later code.
            if (BBLerper.Value == 0)
            {
                if (backbutton.IsClicked(player.player.touchinput, new Vector2(-50, 0)) || player.inputmap.BackTapped)
                {
                    player.inputmap.ConsumBackButton();
                    Exit();
                }
            }


            // Quits once the back button passes -300 on its way to -400.
            if (Exiting == true && BBLerper.Value <= -300)
            {
                Quit = true;
            }



            return Quit;
        }


        private void Exit()
        {
            if (Exiting == false)
            {
                if (HasServerTime == false)
                {
                    nointernet.Exit();
                }

                Exiting = true;
                lerper.SetLerp(false, 0, 1400, 3f, true);
                BBLerper.SetLerp(false, 0, -400, 3f, false);
            }
        }




















        public void DrawDailiesManager(SpriteBatch pointspritebatch)
        {
            backbutton.DrawButton(pointspritebatch, new Vector2(BBLerper.Value - 50, 0));


            if (HasServerTime == false)
            {
                nointernet.DrawNoInternetManager(pointspritebatch);
            }
            else
            {

                calendarmanager.DrawCalendarManager(pointspritebatch, Offset);
            }
        }




    }
}
