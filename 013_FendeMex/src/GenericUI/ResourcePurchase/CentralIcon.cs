/*
 * Picks a small resource icon on the third UI sheet according to the loot type, centres its origin
 * and moves it left by twelve scaled pixels. The caller supplies the draw position each frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace FendeMex.GenericUI.ResourcePurchase
{
    class CentralIcon : GameObject
    {
        public CentralIcon(LootUsage.LootType loottype, float _Scale)
        {
            scale = _Scale;
            // Each real loot type selects its own source rectangle. None assigns no rectangle
            // here.
            switch(loottype)
            {
                case LootUsage.LootType.Gold:
                    {
                        DrawRect = new Rectangle(226, 489, 9, 6);
                        
                    }
                    break;
                case LootUsage.LootType.Rope:
                    {
                        DrawRect = new Rectangle(226, 482, 8, 6);
                    }
                    break;
                case LootUsage.LootType.Nails:
                    {
                        DrawRect = new Rectangle(226, 475, 6, 6);

                    }
                    break;
                case LootUsage.LootType.Cloth:
                    {
                        DrawRect = new Rectangle(226, 468, 10, 6);
                    }
                    break;
                case LootUsage.LootType.Wood:
                    {
                        DrawRect = new Rectangle(226, 462, 10, 5);
                    }
                    break;
                case LootUsage.LootType.None:
                    {

                    }
                    break;
            }
            SetDrawOriginToCentre();
            // Runs after the origin is centred. With the scale of 3 that ItemFrame passes, this
            // subtracts 36 from vLocation.X.
            vLocation.X -= 12 * scale;
        }

        /// <summary>
        /// ItemFrame passes its combined offset here, which is the caller's offset plus the tile's
        /// location.
        /// </summary>
        public void DrawContralIcon(SpriteBatch pointspritebatch, Vector2 Position)
        {
            Draw(pointspritebatch, AssetContainer.UISheetThree, Position);
        }
    }
}
