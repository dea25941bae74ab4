/*
 * Draws a tile's frame from the third UI sheet. The buy tile (loot type None) uses a different
 * frame and also draws a white-pixel square behind it. That square is tinted green or red by
 * affordability and pulses in alpha when affordable. It is one static object created by the first
 * instance, so every buy tile shares its colour and alpha, and SetUpAffordability changes all of
 * them.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using Objects = SEngine.Objects;

namespace FendeMex.GenericUI.ResourcePurchase
{
    class ItemFrameBG : GameObject
    {
        static GameObject BUYBG;
        bool UseBuYBG;

        public ItemFrameBG(float _Scale, LootUsage.LootType loottype)
        {
            // Default frame; replaced below for the buy tile.
            DrawRect = new Rectangle(196,503,40,40);
            if(loottype == LootUsage.LootType.None)
            {
                DrawRect = new Rectangle(185, 462, 40, 40);
                UseBuYBG = true;
            }
            
            scale = _Scale;
            SetDrawOriginToCentre();


            // Created once. Its scale of 37 times the first instance's scale (111 at scale 3) is
            // kept even when later instances pass a different scale.
            if(BUYBG == null)
            {
                BUYBG = new GameObject();
                BUYBG.DrawRect = Game1.WHitePixelRect;
                BUYBG.scale = 37 * scale;
                BUYBG.SetDrawOriginToCentre();
            }
        }
        
        public void SetUpAffordability(bool CanAfford)
        {
            if(CanAfford == true)
            {
                BUYBG.SetAllColours(ColourData.DarkGreen);
            }
            else
            {
                BUYBG.SetAllColours(ColourData.DarkRed);
            }
        }
        

        public void DrawItemFrameBG(SpriteBatch pointspritebatch, Vector2 Position, bool CanBuy)
        {
            if(UseBuYBG)
            {
                if(CanBuy)
                {
                    // Adds 0.2 times the shared fast flashing alpha to 0.7, giving for example
                    // 0.85 when that alpha is 0.75.
                    BUYBG.fAlpha = 0.7f + 0.2f * Objects.FlashingAlpha.Fast.fAlpha;
                }
                else
                {
                    BUYBG.fAlpha = 1f;
                }
                // The square is drawn before the frame, so the frame sprite sits on top of it.
                BUYBG.Draw(pointspritebatch, AssetContainer.SpriteSheet, Position);
                
            }
        
            Draw(pointspritebatch, AssetContainer.UISheetThree, Position);
        }
    }
}
