/*
 * Supplies the land-battle description text and the countdown shown while a cleared barricade
 * waits for the next day. GetLandBattleText walks relic and town state in a fixed order and
 * returns the first matching localized text. TimeRemainingDisp turns the relic's last-beaten time
 * into a target midnight and reformats the time left on each update.
 */
#pragma warning disable CS0108 // member hides inherited member; missing new keyword

using System;
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Localization = SEngine.Localization;
using FendeMex.GenericUI;

namespace FendeMex.TownMenu.MapViewer.Waves.Icons.SummaryScreen.LandS
{
    class LandTextGetter
    {

        /// <summary>
        /// Checks run in this order: not held, held by anyone but the player, barricade health
        /// left, battle unavailable, town never taken, town not held, and held. Every branch sets
        /// UseParagraph to true, so callers always get a paragraph. LandSideManager passes its
        /// barricade-check result as the last argument.
        /// </summary>
        internal static string GetLandBattleText(RelicStatus relicstatus, out bool UseParagraph, bool ChainIsBroken, bool LandBattleIsAvailable_FromTimeCheck)
        {
            string texttoreturn = " ";

            UseParagraph = false;
            if (relicstatus.Thisrelicstatus == RELICSTATUS.NOTHELD)
            {
                UseParagraph = true;
                texttoreturn = Localization.Localization.GetText(2086);
            }
            else if (relicstatus.Thisrelicstatus != RELICSTATUS.HELDBYPLAYER)
            {
                UseParagraph = true;
                texttoreturn = Localization.Localization.GetText(2087);
            }
            else if (relicstatus.BarricadeHealthRemaining > 0)
            {
                UseParagraph = true;
                texttoreturn = Localization.Localization.GetText(2088);
            }
            else
            {

                if (!LandBattleIsAvailable_FromTimeCheck)
                {
                    UseParagraph = true;
                    texttoreturn = Localization.Localization.GetText(2089);

                }
                
                 
                
                else if (relicstatus.ThisTownStatus == TOWNSTATUS.NeverTaken)
                {
                    UseParagraph = true;
                    texttoreturn = Localization.Localization.GetText(2090);
                   
                }
                else if ( !(relicstatus.ThisTownStatus == TOWNSTATUS.Held))
                {
                    UseParagraph = true;
                    texttoreturn = Localization.Localization.GetText(2091);

                }
                else 
                {
                    UseParagraph = true;
                    texttoreturn = Localization.Localization.GetText(2092);
                    

                }

            }

            
            return texttoreturn;

        }

    }

    class TimeRemainingDisp : GameObject
    {
       

        string TextToDraw;
        Vector2 ExtraOffset;
        DateTime DateTimeOfLastBattle;
        DateTime dateofnextThing;
        public TimeRemainingDisp(RelicStatus relicstatus)
        {
            // TimeThisTownLastBeaten is read as ticks, and the target is midnight at the start of
            // the next day. For example, a town beaten at 14:00 counts down to 00:00 of the
            // following day.
            this.DateTimeOfLastBattle = new DateTime(relicstatus.TimeThisTownLastBeaten);
            dateofnextThing = new DateTime(relicstatus.TimeThisTownLastBeaten);
            dateofnextThing = dateofnextThing.AddDays(1);
            dateofnextThing = new DateTime(dateofnextThing.Year, dateofnextThing.Month, dateofnextThing.Day);


            this.TextToDraw = "  ";

            this.SetAllColours(ColourData.GoldTextColour);
            // (-1, -1) marks the text offset as not yet measured, and the first update replaces
            // it.
            this.ExtraOffset = new Vector2(-1, -1);
            this.scale = AssetContainer.TextBoxTextSize;
            this.vLocation.Y = 595;
        }
        public bool UpdateTimeRemainingDisp()
        {

            bool RanOutOfTime = false;

            bool proper = false;
            TextToDraw = TimeUtils.GetDifferenceInTimeAsString(this.dateofnextThing, Game1.timemanager.GetDateTimeNow(out proper), "hh\\:mm\\:ss", true);

            // RanOutOfTime becomes true once the current time passes the target, and it stays true
            // on later updates.
            if (this.dateofnextThing < Game1.timemanager.GetDateTimeNow(out proper))
            {
                RanOutOfTime = true;
            }

            // Measured only once, from the first formatted string, so later strings reuse that
            // width. The time is shifted left by half its width and down by half its height,
            // relative to the label.
            if (ExtraOffset.Y < 0)
            {
                Vector2 Size = SpringFontUtil.MeasureString(this.TextToDraw, AssetContainer.RevisedPixelFont);

                ExtraOffset.X = Size.X * scale * 0.5f * -1;
                ExtraOffset.Y = Size.Y * scale * 0.5f;

            }

            return RanOutOfTime;
        }

        public void DrawTimeRemainingDisp(SpriteBatch pointspritebatch, Vector2 Offset)
        {


            TextFunctions.DrawJustifiedText(Localization.Localization.GetText(2085), this.scale, this.vLocation + Offset, GetColour(), this.fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch);
            TextFunctions.DrawTextWithDropShadow(this.TextToDraw, this.scale, this.vLocation + Offset + ExtraOffset, GetColour(), this.fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch);

            
        }
    }



}
