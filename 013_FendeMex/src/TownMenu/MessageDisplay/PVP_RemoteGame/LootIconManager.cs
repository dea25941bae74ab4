/*
 * Shows one animated icon for a loot type. The type is wrapped in a resource-type GachaPair and
 * handed to an ItemGetManager, which is activated at once and enlarged to a target scale of 8.
 * UpdateLootIconManager must run every frame to animate it, and DrawLootIconManager places it at
 * (512, 300) plus the caller's offset.
 */
using FendeMex.Gashapon.GachaRevealScreen.Chest.ItemGet;
using FendeMex.LootUsage;
using FendeMex.Gashapon.BlackHandGachaGenerator;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.TownMenu.MessageDisplay.PVP_RemoteGame
{
   internal  class LootIconManager
    {
        ItemGetManager itemgetmanager;
       public LootIconManager(LootType loottype)
       {

           GachaPair g = new GachaPair();
             
           g.SetGachaType(GACHATYPE.Resource, false);
           g.loottype = loottype;
           itemgetmanager = new ItemGetManager(g);
           itemgetmanager.ActivateItemGetManager();
           itemgetmanager.itemgfx.TargetScale = 8;
       }
       public void UpdateLootIconManager(float DeltaTime)
       {
           itemgetmanager.UpdateIconGetManager(DeltaTime);
       }
       public void DrawLootIconManager(SpriteBatch pointspritebatch, Vector2 Offset)
       {
           itemgetmanager.DrawIconsGetManager(pointspritebatch, Offset + new Vector2(512, 300), Vector2.Zero);
       }
    }
}
