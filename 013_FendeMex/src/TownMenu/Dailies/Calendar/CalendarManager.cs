/*
 * Runs the check-in calendar screen by building 28 day cells. If today's daily is unclaimed and
 * confirmed, it first plays a gacha reveal of that reward. While the reveal runs it owns input and
 * drawing, and the calendar, heading and countdown appear only after it ends.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;
using FendeMex.Gashapon.GachaRevealScreen;
using FendeMex.Gashapon;
using BlackHandGachaGenerator = FendeMex.Gashapon.BlackHandGachaGenerator;

namespace FendeMex.TownMenu.Dailies.Calendar
{
    class CalendarManager
    {
        private List<CalendarEntry> callendarentries;


        private mainHeading mainheading;
        private NextRewardTimer nextrewardtimer;
        bool Claimed;
        GachaRevealManager gacharevealmanager;
        private bool ShowGacha;


        public CalendarManager(Player player)
        {
            nextrewardtimer = new NextRewardTimer();
            callendarentries = new List<CalendarEntry>();
            for (int i = 0; i < 28; i++)
            {
                // The streak wraps every 28 days, so 30 consecutive days marks cells 0 to 2 as
                // reached.
                CalendarEntry NewEntry = new CalendarEntry(i,player.checkInSystem.ConsecutiveDaysCheckedIn % 28,player);
                callendarentries.Add(NewEntry);
            }

            mainheading = new mainHeading();

            if (player.checkInSystem.HasClaimedDailyToday == false)
            {
                // The reward is looked up with the unwrapped streak count. ConfirmGachaPair may
                // change it through ref before it reaches the reveal, and if confirmation fails no
                // reveal is shown.
                BlackHandGachaGenerator.GachaPair daily = player.checkInSystem.getdaily(player.checkInSystem.ConsecutiveDaysCheckedIn);
                if (player.checkInSystem.ConfirmGachaPair(ref daily, player) == true)
                {
                    gacharevealmanager = new GachaRevealManager(daily, player, true, 0, GachaLocation.Daily);
                    ShowGacha = true;
                }
            }


        }


        public void UpdateCalendarManager(float DeltaTime, Player player)
        {

            if(ShowGacha == true)
            {
                bool ended = gacharevealmanager.UpdateGachaRevealManager(DeltaTime,player);
                // Touch input is cleared on each reveal frame so taps do not reach the calendar
                // beneath.
                player.player.touchinput.EmptyTouchInput(true);
                if (ended == true)
                {
                    ShowGacha = false;
                }

            }
            // This check comes after the reveal block, so the frame in which the reveal ends
            // already updates the calendar.
            if (ShowGacha == false)
            {
                for (int i = 0; i < callendarentries.Count; i++)
                {
                    callendarentries[i].UpdateCalendarEntry(DeltaTime);
                }

                nextrewardtimer.UpdateNextRewardTimer();

                Claimed = player.checkInSystem.HasClaimedDailyToday;

            }
        }
        public void DrawCalendarManager(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            if (ShowGacha == true)
            {
                gacharevealmanager.DrawGachaRevealManager(pointspritebatch);
            }
            else
            {
                mainheading.DrawmainHeading(pointspritebatch, Offset);
                nextrewardtimer.DrawNextRewardTimer(Offset, pointspritebatch);
                for (int i = 0; i < callendarentries.Count; i++)
                {
                    callendarentries[i].DrawCalendarEntry(Offset, pointspritebatch);
                }
            }
           
        }


    }
}
