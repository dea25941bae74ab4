/*
 * Draws localized text 56 with a drop shadow near the bottom-left of the screen, in orange,
 * running AlphaCycle and UpdateColours on every update.
 */
using Microsoft.Xna.Framework;

namespace FendeMex.Adverts_Custom.PeopleWalkingAround
{
    class AdvertBanner: SEngine.GameObject
    {

        public AdvertBanner()
        {
            // The 60-pixel margin from the bottom of the 768-high layout is scaled by the screen
            // ratio multiplier.
            vLocation = new Vector2(20, 768 - 60 * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y);
            SetAllColours(1, 0.5f, 0);

        }

        public void UpdateAdvertBanner(float DeltaTime)
        {
            AlphaCycle(1, 1, 0.5f);
            UpdateColours(DeltaTime);
        }

        public void DrawAdvertBanner(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch)
        {
            SEngine.TextFunctions.DrawTextWithDropShadow(SEngine.Localization.Localization.GetText(56), AssetContainer.TextScaleFive, vLocation, GetColour(), fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch);
        
        }
    }
}
