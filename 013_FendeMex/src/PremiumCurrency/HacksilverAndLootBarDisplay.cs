/*
 * Draws a bar of six icon-and-label pairs showing the player's hacksilver, gold, wood, cloth,
 * nails and rope over a background frame. The labels are text copies of inventory counts,
 * refreshed only when UpdateHacksilverAndLootDisplay is called. Drawing either lays the row out
 * from the given offset at a fixed frame scale, or, in premium mode, stretches the frame across
 * the screen and centres the row.
 */
using SEngine;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using FendeMex.Icons;
using FendeMex.TownMenu;
using FendeMex.GenericUI;
using FendeMex.LootUsage;

namespace FendeMex.PremiumCurrency
{
    class HacksilverAndLootBarDisplay : GameObject
    {
        private Dictionary<IconData.SPRITE, UIIconAndLabel> lootLabels;
        private GameObject bgFrame;
        private bool premiumDisplayMode;
        private float totalIconAndLabelWidth;

        public HacksilverAndLootBarDisplay(Player player, bool _premiumDisplayMode = false)
        {
            // Keyed by icon so UpdateHacksilverAndLootDisplay can set each label directly.
            this.lootLabels = new Dictionary<IconData.SPRITE, UIIconAndLabel>() { 
                { IconData.SPRITE.HACKSILVER_SMALL, new UIIconAndLabel(IconData.SPRITE.HACKSILVER_SMALL) },
                { IconData.SPRITE.COINS, new UIIconAndLabel(IconData.SPRITE.COINS) },
                { IconData.SPRITE.WOOD_SMALL, new UIIconAndLabel(IconData.SPRITE.WOOD_SMALL) },
                { IconData.SPRITE.CLOTH_SMALL, new UIIconAndLabel(IconData.SPRITE.CLOTH_SMALL) },
                { IconData.SPRITE.NAIL_SMALL, new UIIconAndLabel(IconData.SPRITE.NAIL_SMALL) },
                { IconData.SPRITE.ROPE_SMALL, new UIIconAndLabel(IconData.SPRITE.ROPE_SMALL) }
            };
            this.totalIconAndLabelWidth = 0f;

            this.bgFrame = new GameObject();
            this.bgFrame.DrawRect = new Rectangle(194, 147, 95, 24);
            this.bgFrame.scale = SceneData.PixelScale;

            UpdateHacksilverAndLootDisplay(player);
            this.premiumDisplayMode = _premiumDisplayMode;

            // The width of the row: 150 units for each of the five gaps between six icons, plus
            // the first label's width, plus 25; i.e. 750 + width + 25.
            this.totalIconAndLabelWidth = 150 * (this.lootLabels.Count - 1) + this.lootLabels.First().Value.Width + 25f;
        }

        /// <summary>
        /// Each label holds a text snapshot of a count, so this must be called again after the
        /// inventory changes.
        /// </summary>
        public void UpdateHacksilverAndLootDisplay(Player player)
        {
            PlayerInventory inventory = player.inventory;
            // The hacksilver count comes from Gipc(false) rather than from GetItemCount.
            lootLabels[IconData.SPRITE.HACKSILVER_SMALL].label = inventory.Gipc(false).ToString();
            lootLabels[IconData.SPRITE.COINS].label = inventory.GetItemCount(LootType.Gold).ToString();
            lootLabels[IconData.SPRITE.WOOD_SMALL].label = inventory.GetItemCount(LootType.Wood).ToString();
            lootLabels[IconData.SPRITE.CLOTH_SMALL].label = inventory.GetItemCount(LootType.Cloth).ToString();
            lootLabels[IconData.SPRITE.NAIL_SMALL].label = inventory.GetItemCount(LootType.Nails).ToString();
            lootLabels[IconData.SPRITE.ROPE_SMALL].label = inventory.GetItemCount(LootType.Rope).ToString();
        }

        public void DrawHacksilverAndLootDisplay(SpriteBatch pointspritebatch, Vector2 offset)
        {
            if (!this.premiumDisplayMode)
            {
                // Default mode draws the frame at a fixed scale and steps each icon 150 units
                // right of the one before.
                this.bgFrame.Draw(pointspritebatch, AssetContainer.UISheet, offset + new Vector2(-10, -6), new Vector2(9.5f, 2.9f));

                Vector2 iconOffset = new Vector2(150, 0);
                foreach (KeyValuePair<IconData.SPRITE, UIIconAndLabel> entry in lootLabels)
                {
                    entry.Value.DrawIconAndLabel(pointspritebatch, offset);
                    offset += iconOffset;
                }
            }
            else
            {
                // Premium mode sets the frame's horizontal scale to the reference width divided by
                // the frame's 95-pixel width. It then starts the row (W - T)/2 to the right, where
                // W is the reference width and T the row width, so the row is centred.
                float stretchY = Sengine.ReferenceScreenRes.X / (this.bgFrame.DrawRect.Width);
                this.bgFrame.Draw(pointspritebatch, AssetContainer.UISheet, offset + new Vector2(-10, -6), new Vector2(stretchY, 2.9f));

                offset.X += (Sengine.ReferenceScreenRes.X - this.totalIconAndLabelWidth) / 2;
                Vector2 iconOffset = new Vector2(150, 0);
                foreach (KeyValuePair<IconData.SPRITE, UIIconAndLabel> entry in lootLabels)
                {
                    entry.Value.DrawIconAndLabel(pointspritebatch, offset);
                    offset += iconOffset;
                }
            }
           
        }

    }
}
