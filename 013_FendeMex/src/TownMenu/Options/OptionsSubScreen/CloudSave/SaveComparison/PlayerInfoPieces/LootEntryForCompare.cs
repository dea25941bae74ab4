/*
 * Draws one loot icon at three times scale with an "x" count beside it; Index picks its column.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.GenericUI;
using FendeMex.LootUsage;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.CloudSave.SaveComparison.PlayerInfoPieces
{
    class LootEntryForCompare :GameObject
    {
        GameObject Text;
        string TextToWrite;
        public LootEntryForCompare(LootType loottype,int Count,int Index)
        {
            DrawRect = LootTypes.GetLootTypeToRectangle(loottype);
            SetDrawOriginToCentre();
            scale = 3f;
            // Column X is 120 + 108 × Index, so indices 0 to 3 give 120, 228, 336 and 444.
            vLocation.X = 100+(Index * 108);
            vLocation.X += 20f;
            TextToWrite = "x" + Count.ToString() ;
            Text = new GameObject();
            Text.SetAllColours(ColourData.GoldTextColour);
            Text.scale = AssetContainer.TextBoxTextSize;
            Text.vLocation.X = 90f;
        }

        public void DrawLootEntryForCompare(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            // This reset on every draw overrides the constructor's 90, so the count is always
            // drawn 50 to the right of the icon's location.
            Text.vLocation.X = 50f;
            Draw(pointspritebatch, AssetContainer.UISheet, Offset);

            TextFunctions.DrawJustifiedText(TextToWrite, Text.scale, Offset + vLocation + Text.vLocation, Text.GetColour(), Text.fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch);

        }
    }
}
