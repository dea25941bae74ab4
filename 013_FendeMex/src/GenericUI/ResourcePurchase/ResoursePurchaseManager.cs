/*
 * Lays out item frames for the gold, wood, cloth, nails and rope costs of a loot list, each
 * compared against the player's inventory. There are two layouts: a single row of five, or a 3x2
 * grid whose sixth cell is a buy frame. The overall CanAfford is true only if every resource frame
 * is affordable, and it sets the buy frame's colour. Update forwards input to every frame while
 * the offset is 0 and reports whether any frame was pressed.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using SEngine.Objects;
using FendeMex.LootUsage;
namespace FendeMex.GenericUI.ResourcePurchase
{
    class ResoursePurchaseManager
    {
        public ItemFrame[] icons;
        public Vector2 vLocation;
        public bool CanAfford;
        bool UsingInternalBuyButton;
        public ResoursePurchaseManager(LootList lootlist, Player player, bool ConstructInStarightLine)
        {
            // PositionModifier counts frame widths from the centre. It starts at -2 for the row
            // and -1 for the grid, and rises by one after each placed frame.
            float PositionModifier = -1f;

            if (ConstructInStarightLine)
            {
                // The row layout has no buy frame, so the caller is expected to supply its own buy
                // button.
                PositionModifier = -2f;
                icons = new ItemFrame[5];
                UsingInternalBuyButton = false;
            }
            else
            {
                UsingInternalBuyButton = true;
                icons = new ItemFrame[6];
            }


            int cost;
            cost = lootlist.GetItemCount(LootType.Gold);
            icons[0] = new ItemFrame(LootType.Gold, cost, player.inventory.GetItemCount(LootType.Gold));
            // Width is one frame's scaled source width plus 3 pixels of spacing, and it is used
            // for the spacing of every frame.
            float Width = icons[0].itemframeBG.DrawRect.Width * icons[0].itemframeBG.scale;
            Width += 3;
            // With the row layout the five frames land at X = -2W, -W, 0, W and 2W, all at Y =
            // -0.5W times the screen ratio.
            icons[0].vLocation = new Vector2(Width * PositionModifier, Width * -0.5f * Sengine.ScreenRatioUpwardsMultiplier.Y);
            PositionModifier += 1;
            
            cost = lootlist.GetItemCount(LootType.Wood);
            icons[1] = new ItemFrame(LootType.Wood,cost, player.inventory.GetItemCount(LootType.Wood));
            icons[1].vLocation = new Vector2(Width * PositionModifier, Width * -0.5f * Sengine.ScreenRatioUpwardsMultiplier.Y);
            PositionModifier += 1;

            cost = lootlist.GetItemCount(LootType.Cloth);
            icons[2] = new ItemFrame(LootType.Cloth, cost, player.inventory.GetItemCount(LootType.Cloth));
            icons[2].vLocation = new Vector2(Width * PositionModifier, Width * -0.5f * Sengine.ScreenRatioUpwardsMultiplier.Y);
            PositionModifier += 1;

            cost = lootlist.GetItemCount(LootType.Nails);
            icons[3] = new ItemFrame(LootType.Nails, cost, player.inventory.GetItemCount(LootType.Nails));

            if (ConstructInStarightLine)
                icons[3].vLocation = new Vector2(Width * PositionModifier, Width * -0.5f * Sengine.ScreenRatioUpwardsMultiplier.Y);
            else
                icons[3].vLocation = new Vector2(Width * - 1, Width * 0.5f * Sengine.ScreenRatioUpwardsMultiplier.Y);

            PositionModifier += 1;

            cost = lootlist.GetItemCount(LootType.Rope);
            icons[4] = new ItemFrame(LootType.Rope, cost, player.inventory.GetItemCount(LootType.Rope));
            if (ConstructInStarightLine)
                icons[4].vLocation = new Vector2(Width * PositionModifier, Width * -0.5f * Sengine.ScreenRatioUpwardsMultiplier.Y);
            else
                icons[4].vLocation = new Vector2(0,  Width * 0.5f * Sengine.ScreenRatioUpwardsMultiplier.Y);

            PositionModifier += 1;

         
            if (!ConstructInStarightLine)
            {
                // The buy frame has no cost and no stock, so its affordability comes from the
                // overall check below rather than from its own values.
                icons[5] = new ItemFrame(LootType.None, 0, 0);
                icons[5].vLocation = new Vector2(Width * 1, Width * 0.5f * Sengine.ScreenRatioUpwardsMultiplier.Y);
            }

            CanAfford = true;
            int resourceCount = icons.Length;
            // The grid's last frame is the buy frame, so it is left out of the affordability
            // check.
            if (!ConstructInStarightLine)
                resourceCount -= 1;
            for (int i = 0; i < resourceCount; i++)
            {
                if (!icons[i].CanAfford)
                    CanAfford = false;
            }

            if (!ConstructInStarightLine)
                icons[icons.Length - 1].SetUpAffordability(CanAfford);
        }


        public bool UpdateResoursePurchaseManager(Vector2 Offset,Player player,float DeltaTime)
        {
            bool ReturnTrueItemWasPressed = false;
            // Input is only handled when the horizontal offset is exactly 0.
            if (Offset.X == 0)
            {
                for (int i = 0; i < icons.Length; i++)
                {
                    // Every frame is updated even after a press is found, so each frame processes
                    // its own input and timing on each call.
                    bool PressedThis = icons[i].UpdateItemFrame(player, Offset + vLocation, DeltaTime);

                    if (PressedThis)
                        ReturnTrueItemWasPressed = true;
                }
            }
            return ReturnTrueItemWasPressed;
        }

        public void DrawResoursePurchaseManager(SpriteBatch pointspirtebatch, Vector2 Offset)
        {
            for (int i = 0; i < icons.Length; i++)
            {
                icons[i].DrawItemFrame(pointspirtebatch, Offset + vLocation);
            }
        }
    }
}
