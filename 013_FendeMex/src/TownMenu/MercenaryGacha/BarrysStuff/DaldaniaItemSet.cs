/*
 * Lays out one titled group of gacha rewards, heroes or weapons, as a grid of eight per row
 * centred on X 512. It tracks the group's height so a caller can stack several groups. Items must
 * be added with increasing Index, because Height follows the most recently added item.
 */
using SEngine;
using System;
using System.Collections.Generic;
using FendeMex.Gashapon.BlackHandGachaGenerator;
using FendeMex.HeroInfo;
using FendeMex.Weapons;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using FendeMex.GenericUI;

namespace FendeMex.TownMenu.MercenaryGacha.BarrysStuff
{
    class DaldaniaItemSet
    {
        List<ThingForFinding> things;
        Vector2 Location;
        string Text;
        GameObject text;
        /// <summary>
        /// This is the grid column count, and it also sets the centring shift in both Add methods.
        /// </summary>
        static int TotalPerRow = 8;


        public float Height=0;
        public float TextHeight = 0;
        Vector2 TextLoc;

        public DaldaniaItemSet(int TotalThings, string NameOfSet)
        {
            Text = NameOfSet;
            things = new List<ThingForFinding>();
            Location.X = 512;
            Location.Y = 102 * Sengine.ScreenRatioUpwardsMultiplier.Y;
            TextHeight = 50*Sengine.ScreenRatioUpwardsMultiplier.Y;

            text = new GameObject();
            text.SetAllColours(ColourData.DarkerGoldTextColour);
            float temp = 102;
            TextLoc.X = temp * -4;
            // With screen ratio r, the title sits at X -408 and at Y -51r minus half of TextHeight
            // (25r), so at -76r, above the first row.
            TextLoc.Y = temp * -0.5f*Sengine.ScreenRatioUpwardsMultiplier.Y;
            TextLoc.Y -= TextHeight * .5f;
        }

        public void AddWeaponToList(WeaponGachaPair weapongachapair, Player player, int Index)
        {
            things.Add(new ThingForFinding(weapongachapair, player));
            float temp = 102;
            // The column offset is (Index % 8) * 102 minus 357, so index 0 lands at -357, index 7
            // at +357, and index 9 at -255 on the second row.
            things[things.Count - 1].Location.X = (Index % TotalPerRow) * temp;
            things[things.Count - 1].Location.X -= temp * (TotalPerRow - 1) * .5f;
            things[things.Count - 1].Location.Y = (Index / TotalPerRow) * temp*Sengine.ScreenRatioUpwardsMultiplier.Y;

            // Height reaches down to the last item's row, plus the title height and half a cell.
            Height = things[things.Count - 1].Location.Y + TextHeight + temp*.5f* Sengine.ScreenRatioUpwardsMultiplier.Y;
        }
        /// <summary>
        /// This uses the same grid layout as AddWeaponToList; only the constructed item differs.
        /// </summary>
        public void AddHeroList( HEROTYPE hero, Player player, int Index)
        {
            things.Add(new ThingForFinding(hero, player));
            float temp = 102;
            things[things.Count - 1].Location.X = (Index % TotalPerRow) *temp;
            things[things.Count - 1].Location.X -= temp * (TotalPerRow - 1) * .5f;
            things[things.Count - 1].Location.Y = (Index / TotalPerRow) * temp * Sengine.ScreenRatioUpwardsMultiplier.Y;

            Height = things[things.Count - 1].Location.Y + TextHeight+temp*.5f* Sengine.ScreenRatioUpwardsMultiplier.Y;
        }

        public void UpdateDaldaniaItemSet()
        {

        }
        public void DrawDaldaniaItemSet( Vector2 Offset)
        {
            TextFunctions.DrawTextWithDropShadow(Text, 3f, (Location + Offset + TextLoc),
                text.GetColour(), 1f, AssetContainer.RevisedPixelFont, AssetContainer.pointspritebatch, true);
            for (int i = 0; i < things.Count; i++)
            {
                // Each item receives the set's origin, and the Location values set in the Add
                // methods are offsets from it.
                things[i].DrawThingForFinding(Location + Offset);
            }

        }
    }
}
