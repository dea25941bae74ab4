/*
 * A static frame graphic for the premium currency counter, cut from the UI sheet at pixel scale
 * and centred on (512, 100). Its vLocation, scale and DrawRect also serve as the tap area in
 * PremiumCurrencyDisplayManager.
 */
using SEngine;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace FendeMex.TownMenu.MercenaryGacha.NewBlackHand.PremiumCurrencyDisplay
{
    class FrameManager : SEngine.GameObject
    {
        public FrameManager()
        {
            scale = SceneData.PixelScale;
            DrawRect = new Microsoft.Xna.Framework.Rectangle(421, 477, 89, 28);
            SetDrawOriginToCentre();
            vLocation = new Vector2(512, 100);
        }
        public void UpdateFrameManager()
        {

        }
        public void DrawFrameManager( SpriteBatch pointspritebatch, Vector2 Offset)
        {
            Draw(pointspritebatch, AssetContainer.UISheet, Offset);
        }
    }
}
