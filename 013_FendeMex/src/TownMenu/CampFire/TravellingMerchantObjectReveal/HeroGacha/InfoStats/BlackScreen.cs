/*
 * Covers the reference screen with black by stretching a white pixel across it, tinted to (0, 0,
 * 0). Passing false gives a 0.8 alpha overlay; the default true case leaves alpha at its existing
 * value.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.GenericUI;
using FendeMex.HeroInfo;
using FendeMex.Weapons;
using SEngine;
using SEngine.Localization;
using FendeMex;
using SEngine.Text;

namespace FendeMex.TownMenu.CampFire.TravellingMerchantObjectReveal.HeroGacha.InfoStats
{
    class BlackScreen : GameObject
    {
        Vector2 vScale;
        public BlackScreen(bool FullOpacity = true)
        {
            DrawRect = Game1.WHitePixelRect;
            SetAllColours(0, 0, 0);

            // The per-axis scale equals the reference resolution, so a one-pixel source spans the
            // full reference screen.
            vScale = Sengine.ReferenceScreenRes;
            if (!FullOpacity) { SetAlpha(0.8f); }
        }

        public void DrawBlackScreen(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            // Uses the vector-scale Draw so width and height stretch independently.
            Draw(pointspritebatch, AssetContainer.SpriteSheet, Offset, vScale);
        }
    }
}
