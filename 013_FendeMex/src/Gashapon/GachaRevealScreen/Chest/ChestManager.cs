/*
 * Runs the chest stage of a gacha reveal, with a chest animation and an item reveal both built
 * from the same GachaPair. Each update advances the chest first and, once it reports open,
 * switches the item reveal on. The item reveal is then advanced every frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SEngine;
using FendeMex.Gashapon.BlackHandGachaGenerator;
using FendeMex.Weapons;
using FendeMex.Gashapon.GachaRevealScreen.Chest.ItemGet;
using FendeMex.HeroInfo;

namespace FendeMex.Gashapon.GachaRevealScreen.Chest
{
    class ChestManager
    {
      

        public ItemGetManager itemgetmanager;
        ChestGFX chestgfx;


        public ChestManager(GachaPair gachapair)
        {
          
            this.chestgfx = new ChestGFX(gachapair);
            this.itemgetmanager = new ItemGetManager(gachapair);

          

        }

        public void StartLerpyExit()
        {
            this.itemgetmanager.StartLerpyExit();
        }


        public void UpdateChestManager(float DeltaTime, Player player)
        {
            // The chest animation always advances first, so the item reveal starts in the same
            // frame that the chest reports open.
            bool bChestOpen = this.chestgfx.UpdateChestGFX(DeltaTime);

            if (bChestOpen)
            {
                // This is repeated on every frame that the chest reports open; activating again
                // only sets the same flags once more.
                this.itemgetmanager.ActivateItemGetManager();
            }

            this.itemgetmanager.UpdateIconGetManager(DeltaTime);
        }

        public void DrawChestManager(SpriteBatch pointspritebatch, Vector2 Position, Vector2 ExitXOffset)
        {
           
            // The item is drawn before the chest, so the chest is layered on top of it.
            this.itemgetmanager.DrawIconsGetManager(pointspritebatch, Position, ExitXOffset);

            this.chestgfx.DrawChestGFX(pointspritebatch, Position);

            

        }



    }
}
