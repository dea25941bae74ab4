/*
 * Composes one tile of the resource purchase screen: a background, an icon, a heading, a held/cost
 * counter and a progress bar. All of them are built at scale 3 from the loot type, cost and held
 * amount. The None loot type marks the buy tile. Only that tile responds to taps and to
 * SetUpAffordability, and it draws no counter or bar. Drawing adds the tile's vLocation to the
 * caller's offset and passes the result to every part; the tap test uses the background's
 * rectangle and scale.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace FendeMex.GenericUI.ResourcePurchase
{
    class ItemFrame
    {
        public ItemFrameBG itemframeBG;
        CentralIcon centralIcon;
        public Vector2 vLocation;
        ItemHeading heading;
        CurrentCounter currentcounter;
        ResourceUIBar uibar;
        LootUsage.LootType loottype;
        public bool CanAfford;

        public ItemFrame(LootUsage.LootType _loottype, int Cost, int CurrentHeldResource)
        {
            // A tile is affordable when the held amount equals or exceeds the cost, for example 10
            // held against a cost of 10.
            if (CurrentHeldResource >= Cost)
            {
                CanAfford = true;
            }
            else
            {
                CanAfford = false;
            }
            loottype = _loottype;
            
            float SetScale = 3f;
            itemframeBG = new ItemFrameBG(SetScale, loottype);
            centralIcon = new CentralIcon(loottype, SetScale);
            heading = new ItemHeading(loottype, SetScale, Cost, CurrentHeldResource);
            currentcounter = new CurrentCounter(loottype, Cost, CurrentHeldResource, SetScale);
            uibar = new ResourceUIBar(Cost, CurrentHeldResource, SetScale);
        }

        /// <summary>
        /// Only the buy tile reacts. The argument goes to the heading and background and is
        /// separate from the CanAfford field that DrawItemFrame passes on.
        /// </summary>
        public void SetUpAffordability(bool CanAfford)
        {
            if (loottype == LootUsage.LootType.None)
            {
                heading.SetUpAffordability(CanAfford);
                itemframeBG.SetUpAffordability(CanAfford);
            }
        }

        /// <summary>
        /// Returns true when the first tap lands inside the buy tile's background. The heading is
        /// updated on every call, whatever the loot type.
        /// </summary>
        public bool UpdateItemFrame(Player player, Vector2 Offset, float DeltaTime)
        {
            bool success = false;
            heading.UpdateItemHeading(DeltaTime);

            if (loottype == LootUsage.LootType.None)
            {
                // Skips the hit test when the first tap slot's X is negative.
                if (player.player.touchinput.MultiTouchTapArray[0].X >= 0)
                {
                    // The test uses the tile position plus the offset, and the background's scale
                    // and 40-by-40 source rectangle.
                    success = MathStuff.CheckPointCollision(true, Offset + vLocation, itemframeBG.scale,
                        itemframeBG.DrawRect.Width, itemframeBG.DrawRect.Height, player.player.touchinput.MultiTouchTapArray[0]);
                }
            }
             
            return success;
        }

        public void DrawItemFrame(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            // Every part below is drawn at this combined position.
            Offset += vLocation;
            itemframeBG.DrawItemFrameBG(pointspritebatch, Offset, CanAfford);
            centralIcon.DrawContralIcon(pointspritebatch, Offset);
            heading.DrawItemHeading(pointspritebatch, Offset);
            if (loottype != LootUsage.LootType.None) // Otherwise it's the "buy"
            {
                currentcounter.DrawCurrentCounter(pointspritebatch, Offset);

                uibar.DrawResourceUIBar(pointspritebatch, Offset);
            }
        }
    }
}
