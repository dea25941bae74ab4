/*
 * Draws a black rectangle at 70% opacity behind the siege tower purchase area, stretched from a
 * single white pixel, and can pulse its colour when asked to flash.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.LandBattles.SiegeTower.UpgadeSiegeTower.ManagerSiegeTowerView.StatusFrame
{
    class DarkBGForBuyingShit : GameObject
    {
        private Vector2 vScale;

        public DarkBGForBuyingShit(bool Flash)
        {
            // The source is one pixel, so this scale is the rectangle's size on screen: 1024 by
            // 260 unless the new layout changes the height.
            vScale = new Vector2(1024, 260);

            DrawRect = Game1.WHitePixelRect;

            SetAllColours(0, 0, 0);
            // On a one-pixel source, an X origin of 1 is its right edge, so the rectangle extends
            // left from vLocation.X and is centred vertically on vLocation.Y.
            DrawOrigin = new Vector2(1f, 0.5f);
            SetAlpha(0.7f);
            vLocation.X = SiregeTowerOverlayFrame.MaxLerpOn - 6f;
            vLocation.Y = 200;

            if (Flash)
            {
                // Flash mode sets a colour change through SetColours; the change only moves
                // forward when UpdateDareBGBuyingShit is called.
                SetColours(false, 0.5f, 1, 1, 1, 0f, 0, 0);
            }

            if (FlagSettings.UseNewSiegeTowerPurchaseLayout)
            {
                // For example, a screen ratio of 1 gives a height of 310 and moves the rectangle
                // down by 25.
                vScale.Y = 110 + 200 * Sengine.ScreenRatioUpwardsMultiplier.Y;
                vLocation.Y += -75f + 100 * Sengine.ScreenRatioUpwardsMultiplier.Y;
            }
        }
        public void UpdateDareBGBuyingShit(float DeltaTime)
        {
            // Advances any colour change started by SetColours, such as the flash set in the
            // constructor.
            this.UpdateColours(DeltaTime);
        }

        public void DrawDarkBGForBuyingShit(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            Draw(pointspritebatch, AssetContainer.SpriteSheet, Offset, vScale);
        }
    }
}
