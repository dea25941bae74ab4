/*
 * Builds and draws one cell of the daily check-in calendar: a bordered square with the day's
 * reward icon and count, plus a tick for reached days or a day number for later ones. Layout is
 * computed once in the constructor from the cell index, and drawing stacks the layers in a fixed
 * order.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;
using FendeMex.GenericUI;
using FendeMex.Gashapon;
using BlackHandGachaGenerator = FendeMex.Gashapon.BlackHandGachaGenerator;
using FendeMex.LootUsage;

namespace FendeMex.TownMenu.Dailies.Calendar
{
    class CalendarEntry : GameObject
    {
        private GameObject Border;
        private CalendarIcon calendaricon;
        private bool HasBeenActivated;
        private Tick tick;
        private CalendarItemCount calendaritem;
        private DayNumber daynumber;
        public CalendarEntry(int Index, int ConsecutiveDays, Player player)
        {
            daynumber = new DayNumber(Index);
            HasBeenActivated = false;


            BlackHandGachaGenerator.GachaPair Daily = player.checkInSystem.getdaily(Index);

            calendaricon = new CalendarIcon(Daily.loottype, Daily.GetGachaType());

            int WidthLimit = 7;

            float scaler = 90;
            Border = new GameObject();
            Border.DrawRect = Game1.WHitePixelRect;
            Border.SetDrawOriginToCentre();
            // A day counts as reached when its index is at most ConsecutiveDays, so with 3
            // consecutive days indices 0 to 3 get the gold border and tick. The tick is created
            // only in this branch, which is why drawing checks HasBeenActivated before using it.
            if (ConsecutiveDays < Index)
            {
                Border.SetAllColours(ColourData.PaleGreyTextColourForRouteIcons);
            }
            else
            {
                tick = new Tick();
                HasBeenActivated = true;
                Border.SetAllColours(ColourData.GoldTextColour);
            }


            DrawRect = Game1.WHitePixelRect;
            SetDrawOriginToCentre();

            this.SetAllColours(ColourData.StandardDarkBGCenter);
            scale = scaler;

            // The border is 2 units larger than the cell and drawn first, so it shows as a rim
            // around it.
            Border.scale = scaler + 2;

            // Cells wrap every 7 columns at a 92-unit pitch, and the row is centred on the
            // reference width. For index 9 (column 2, row 1): X = 184 + W/2 - 322 + 45 + 1 = W/2 -
            // 92, and Y = 200 + 90 times the upward screen ratio.
            vLocation.X = (Index % WidthLimit) * (scaler + 2);
            vLocation.Y = 200;
            vLocation.Y += (scaler * (Index / WidthLimit)) * Sengine.ScreenRatioUpwardsMultiplier.Y;

            vLocation.X += Sengine.ReferenceScreenRes.X / 2 - (WidthLimit / 2f) * (scaler + 2);

            vLocation.X += scale / 2;
            vLocation.X += 1;
            calendaritem = new CalendarItemCount(HasBeenActivated, Daily.CountOrIndex, HasBeenActivated);
        }

        public void UpdateCalendarEntry(float DeltaTime)
        {
            calendaricon.UpdateIcons(DeltaTime);
        }

        public void DrawCalendarEntry(Vector2 Offset, SpriteBatch pointspritebatch)
        {
            Border.Draw(pointspritebatch, AssetContainer.SpriteSheet, Offset + vLocation);


            Draw(pointspritebatch, AssetContainer.SpriteSheet, Offset);


            calendaricon.DrawCalendarIcon(pointspritebatch, Offset + vLocation);


            if (HasBeenActivated == false)
            {
                // Unreached days are darkened by redrawing the cell in black at 60 percent of its
                // alpha over the icon. The count and day number are drawn after it.
                Draw(pointspritebatch, AssetContainer.SpriteSheet, vLocation + Offset, scale, 0, true, DrawRect, fAlpha * 0.6f, Color.Black);
            }


            calendaritem.DrawCalendarItemCount(pointspritebatch, Offset + vLocation);


            if (HasBeenActivated == true)
            {
                tick.DrawTick(pointspritebatch, Offset + vLocation);
            }
            else
            {
                daynumber.DrawDayNumber(pointspritebatch, Offset + vLocation);
            }
        }
    }
}
