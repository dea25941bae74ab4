/*
 * Shows the next idle-game reward as a loot icon with "GET n name" text, or as a hack-silver
 * sprite with HACKSILVER text. When the player's next loot type changes, the old reward stays and
 * blinks during a flip period before the swap: FlipTimer starts at 10 and drops by 2 per DeltaTime
 * unit, so the swap comes after 5 units. Only the type is compared, so a new amount of the same
 * type is not shown until the type changes.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SEngine;
using FendeMex.LootUsage;
using FendeMex.TownMenu.World.IdleGame.SongkranBuckets;
using FendeMex.GenericUI;
using FendeMex.Gashapon;
namespace FendeMex.TownMenu.World.IdleGame.UI
{
    internal class IdleReward : GameObject
    {
        LootType loottype;
        Texture2D texture;
        HackSilver hacksilver;
        string Text;
        bool DrawHackSil;
        Vector2 ExtraOffset;

        public IdleReward(Player player)
        {
            loottype = LootType.None;

            hacksilver = new HackSilver(3);
            Text = "";
            ExtraOffset.X = 45;
            vLocation = new Vector2(IdleGameUIManager.XPos, 100f);
             
            SetNewType(player);
            FlipTimer = 0;
        }
        float FlipTimer;
        bool Flipping;
        public void UpdateIdleReward( Player player, float DeltaTime)
        {
            if (loottype != player.idlegamestate.NextLootType)
            {
                if (!Flipping)
                {
                    FlipTimer = 10;
                    Flipping = true;
                }
                FlipTimer -= DeltaTime * 2;
                if (FlipTimer<=0)
                { 
                SetNewType(player);
                Flipping = false;
            }
            }
            hacksilver.UpdateHackSilver(DeltaTime);
        }
        public void SetNewType(Player player)
        {
            loottype = player.idlegamestate.NextLootType;

            Text = "GET " + player.idlegamestate.NextReward.ToString(); ;


            // Other loot uses its gashapon icon from the UI sheet with a right-edge origin, so the
            // icon ends at vLocation.
            if (loottype != LootType.Wool_HackSilverInIdleGame)
            {
                DrawHackSil = false;
                texture = AssetContainer.UISheet;


                DrawRect = GashaponData.GetDrawRectForGashapon(loottype);

                SetDrawOriginToPoint(DrawOriginPosition.CenterRight);

                Text += " " + LootTypes.GetLootTypeToString(loottype).ToString();


                scale = 2f;
            }
            else
            {
                DrawHackSil = true;
                Text += " HACKSILVER";
                hacksilver.SetDrawOriginToPoint(DrawOriginPosition.CenterRight);
            }
        }

        public void DrawIdleReward(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            bool DrawIt = true;
            if (Flipping)
            {
                // Takes tenths of the timer and hides the reward when the last digit is 8 or 9: at
                // FlipTimer 4.85, i is 48 and 48 % 10 is 8, so nothing draws.
                int i = (int)(FlipTimer * 10);
                if (i % 10 > 7)
                {
                    DrawIt = false;
                }
            }
            if (DrawIt)
            {
                // Set on every draw, because SetNewType sets scale only in its non-hack-silver
                // branch.
                scale = 2f;
                if (DrawHackSil)
                {
                    hacksilver.DrawHackSilver(pointspritebatch, Offset + vLocation);
                }
                else
                {
                    Draw(pointspritebatch, texture, Offset);
                }

                // ExtraOffset places the text 45 to the right of vLocation plus the slide offset.
                TextFunctions.DrawTextWithDropShadow(Text, AssetContainer.TextBoxTextSize, Offset+vLocation + 
                    ExtraOffset, GetColour(), fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch, true);
            }

        }
    }
}
