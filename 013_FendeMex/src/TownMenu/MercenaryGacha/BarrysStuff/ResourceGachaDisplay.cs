/*
 * Shows a list of gacha rewards that slide in one after another and can slide out together.
 * ResourceGachaDisplay builds either four resource rows or three gold rows, each a ResourceEntry
 * with an icon and text. The caller drives it with update, exit and draw calls each frame.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.LootUsage;
using Localization = SEngine.Localization;
namespace FendeMex.TownMenu.MercenaryGacha.BarrysStuff
{
    /// <summary>
    /// One row: a loot icon at x 200 and its text centred at x 512, both shifted horizontally by
    /// the lerp value times 1024.
    /// </summary>
    class ResourceEntry
    {
        GameObject Thing;
        GameObject Text;
        string TextToWrite;
        LerpHandler_Float lerper;
        public ResourceEntry(LootUsage.LootType leettype,string _Text,int Index)
        {
            Thing = new GameObject();
            Thing.scale = 3;
            Thing.DrawRect = LootUsage.LootTypes.GetLootTypeToRectangle(leettype);
            Thing.SetDrawOriginToCentre();
            Thing.vLocation.X = 200;
            // Rows stack 150 units apart starting at 100, so index 2 sits at y 400.
            Thing.vLocation.Y = 100 + Index * 150;
            TextToWrite = _Text.ToUpper();
            Text = new GameObject();
            Text.SetAllColours(FendeMex.GenericUI.ColourData.GoldTextColour);
            Text.scale = 3;
            Text.vLocation.X = 300;
            lerper = new LerpHandler_Float();
            // Each row's lerp is delayed 0.1 per index, so row 3 starts 0.3 later than row 0 and
            // the list cascades in.
            lerper.SetDelay(Index * 0.1f);
            lerper.SetLerp(true, 1,0, 3,false);
          


        }
        public void Exit()
        {

            // Starts the outgoing slide; rows keep drawing, so the caller decides when to stop
            // showing the display.
            lerper.SetLerp(false,0,-1,3,true);
        }
        public void UpdateResourceEntry(float DeltaTime)
        {
            lerper.UpdateLerpHandler(DeltaTime);
        }
        public void DrawResourceEntry()
        {
            Vector2 ThingOffset = new Vector2(lerper.Value * 1024, 0);
            Thing.Draw(AssetContainer.pointspritebatch, AssetContainer.UISheet, ThingOffset);
           // The text uses the icon's row height and offset so it moves with the icon; the string
           // was upper-cased in the constructor.
           TextFunctions.DrawJustifiedText(TextToWrite, Text.scale, new Vector2(512, Thing.vLocation.Y)+ThingOffset, Text.GetColour(), Text.fAlpha, AssetContainer.RevisedPixelFont, AssetContainer.pointspritebatch);
       
        }
    }
   class ResourceGachaDisplay
    {
        List<ResourceEntry> resources;

        public ResourceGachaDisplay(bool IsForGold)
        {
            resources = new List<ResourceEntry>();

            // The localized template gets 25 for resource rows and 33 for gold rows as its format
            // argument.
            string Against450PerResoucestring = SEngine.Localization.Localization.GetText(2736);
            string Against450PerResouce = string.Format(Against450PerResoucestring, 25);
            if (IsForGold == false)
            {
                // Resource rows show 80 each of Wood, Nails, Rope and Cloth, with indexes 0 to 3
                // setting position and delay.
                resources.Add(new ResourceEntry(LootType.Wood, 80  + " " + LootTypes.GetLootTypeToString(LootType.Wood) + " - "+ Against450PerResouce, 0));
                resources.Add(new ResourceEntry(LootType.Nails, 80 + " " + LootTypes.GetLootTypeToString(LootType.Nails) + " - " + Against450PerResouce, 1));
                resources.Add(new ResourceEntry(LootType.Rope, 80 + " " + LootTypes.GetLootTypeToString(LootType.Rope) + " - " + Against450PerResouce, 2));
                resources.Add(new ResourceEntry(LootType.Cloth, 80 + " " + LootTypes.GetLootTypeToString(LootType.Cloth) + " - " + Against450PerResouce, 3));
            }
            else
            {
                Against450PerResouce = string.Format(Against450PerResoucestring, 33);
                // Gold rows show 4000, 4500 and 5000 gold at indexes 0 to 2.
                resources.Add(new ResourceEntry(LootType.Gold, 4000+ " " + LootTypes.GetLootTypeToString(LootType.Gold) + " - " + Against450PerResouce, 0));
                resources.Add(new ResourceEntry(LootType.Gold, 4500 + " " + LootTypes.GetLootTypeToString(LootType.Gold) + " - " + Against450PerResouce, 1));
                resources.Add(new ResourceEntry(LootType.Gold, 5000 + " " + LootTypes.GetLootTypeToString(LootType.Gold) + " - " + Against450PerResouce, 2));
            }
        }
        
        public void UpdateResourceGachaDisplay(float DeltaTime)
        {
            for (int i = 0; i < resources.Count; i++)
            {
                resources[i].UpdateResourceEntry(DeltaTime);
            }
        }
        public void Exit()
        {
            for (int i = 0; i < resources.Count; i++)
            {
                resources[i].Exit();
            }
        }
        public void DrawResourceGachaDisplay()
        {
            for (int i = 0; i < resources.Count; i++)
            {
                resources[i].DrawResourceEntry();
            }
        }
    }
}
