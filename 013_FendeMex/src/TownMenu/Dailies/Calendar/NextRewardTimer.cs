/*
 * Shows a countdown to the next midnight, as reported by the game's time manager, above a second
 * fixed localized line.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;
using FendeMex.GenericUI;

namespace FendeMex.TownMenu.Dailies.Calendar
{
    class NextRewardTimer : GameObject
    {
        DateTime dateofnextthing;
        private string Text;
        private string TextTwo;
        public NextRewardTimer()
        {
            bool issystemtime;
            dateofnextthing = Game1.timemanager.GetDateTimeNow(out issystemtime, false); 
            // Truncating to the date and adding a day gives the next midnight. It is computed
            // once, so the target does not move while the screen stays open.
            dateofnextthing = new DateTime(dateofnextthing.Year, dateofnextthing.Month, dateofnextthing.Day);
            dateofnextthing = dateofnextthing.AddDays(1);
            scale = AssetContainer.TextScaleFour;
            SetAllColours(ColourData.GoldTextColour);
            vLocation = new Vector2(512, 80);
            TextTwo = Localization.GetText(2148);
        }


        public void UpdateNextRewardTimer()
        {
            bool issystemtime;
            // Rebuilt on each update as hh:mm:ss; for example, at 21:15:30 the text starts with
            // 02:44:30, followed by a localized suffix.
            Text = TimeUtils.GetDifferenceInTimeAsString(dateofnextthing,Game1.timemanager.GetDateTimeNow(out issystemtime, false), "hh\\:mm\\:ss", true);
            Text += Localization.GetText(2149);
        }
        public void DrawNextRewardTimer(Vector2 Offset, SpriteBatch pointspritebatch)
        {
            TextFunctions.DrawJustifiedText(Text, scale * Sengine.UltraWideSreenDownardsMultiplier, vLocation + Offset, GetColour(), fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch);
            // Offset is a copy, so shifting it 30 down affects only the second line.
            Offset.Y += 30;
            TextFunctions.DrawJustifiedText(TextTwo, scale * Sengine.UltraWideSreenDownardsMultiplier, vLocation + Offset, GetColour(), fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch);
        }




    }
}
