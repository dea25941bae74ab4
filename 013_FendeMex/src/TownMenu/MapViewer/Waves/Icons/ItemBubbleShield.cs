/*
 * Shows a bubble shield icon only when the relic status exists and its town status is Held;
 * otherwise the object stays inactive and drawing does nothing.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.TownMenu.MapViewer.Waves.Icons
{
    class ItemBubbleShield: GameObject
    {
        internal static Rectangle BubbleRect = new Rectangle(653, 140, 25, 25);

        public ItemBubbleShield(RelicStatus relisstatus)
        {

            bActive = false;

            // A null status is accepted and just leaves the icon inactive with no DrawRect set.
            if (relisstatus != null)
            {
                if(relisstatus.ThisTownStatus == TOWNSTATUS.Held)
                {
                    bActive = true;
                    DrawRect = BubbleRect;
                    // At scale 3 the 25 pixel cell covers 75 pixels.
                    scale = 3;
                    SetDrawOriginToCentre();          
                }
            }      

        }

        public void UpdateItemBubbleShield()
        {

        }

        public void DrawItemBubbleShield(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            if (bActive)
            {
                Draw(pointspritebatch, AssetContainer.UISheet, Offset);                
            }
        }

    }
}
