/*
 * Shows a player's hack silver with its count, and a row of four material counts (wood, rope,
 * cloth, nails). All counts are captured once at construction. Updating only animates the silver
 * icon. Drawing moves the caller's Offset down 180 in total and restores its X after shifting the
 * loot row 40 to the left.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.GenericUI;
using FendeMex.LootUsage;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.CloudSave.SaveComparison.PlayerInfoPieces
{
    class PlayerInfoLoot
    {
        LootEntryForCompare[] lootentries;
        HackSilver hacksliver;
        GameObject TextOb;
        string Text;
        public PlayerInfoLoot(Player player)
        {

            
            hacksliver = new HackSilver(3f);
            hacksliver.vLocation.X = 156;
            
            TextOb = new GameObject();
            TextOb.vLocation.X = 300f;
            TextOb.SetAllColours(ColourData.GoldTextColour);
            TextOb.scale = AssetContainer.TextScaleFour;
            // The count comes from Gipc(true) once, here, and is never refreshed.
            Text = "x" + player.inventory.Gipc(true).ToString();

            lootentries = new LootEntryForCompare[4];

            lootentries[0] = new LootEntryForCompare(LootType.Wood, player.inventory.GetItemCount(LootType.Wood), 0);
            lootentries[1] = new LootEntryForCompare(LootType.Rope, player.inventory.GetItemCount(LootType.Rope), 1);
            lootentries[2] = new LootEntryForCompare(LootType.Cloth, player.inventory.GetItemCount(LootType.Cloth), 2);
            lootentries[3] = new LootEntryForCompare(LootType.Nails, player.inventory.GetItemCount(LootType.Nails), 3);
        }

        public void UpdatePlayerInfoLoot(float DeltaTime)
        {
            hacksliver.UpdateHackSilver(DeltaTime);
        }
        public void DrawPlayerInfoLoot(SpriteBatch pointspritebatch, ref Vector2 Offset)
        {
            Offset.Y += 40f;
            // Positions are reassigned on every draw, overriding the constructor's 156 and 300, so
            // the count lands at X 80 + 180 = 260 and Y 7 past Offset.
            hacksliver.vLocation.X = 180f;
            TextOb.vLocation.X = 80f;
            TextOb.vLocation.Y = 7f;
            hacksliver.DrawHackSilver(pointspritebatch, Offset);

            TextFunctions.DrawJustifiedText(Text, TextOb.scale, Offset + TextOb.vLocation + hacksliver.vLocation, TextOb.GetColour(), TextOb.fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch);
            Offset.Y += 70f;
            // Keeps the incoming X so the 40-unit shift for the loot row does not carry into later
            // pieces that share this Offset.
            float Xm = Offset.X;
            Offset.X -= 40f;
            for (int i=0;i<lootentries.Length;i++)
            {
                lootentries[i].DrawLootEntryForCompare(pointspritebatch, Offset);
            }
            Offset.Y += 70f;
            Offset.X = Xm;
        }
    }
}
