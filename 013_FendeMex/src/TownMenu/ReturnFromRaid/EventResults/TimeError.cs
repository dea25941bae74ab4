using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using Localization = SEngine.Localization;
namespace FendeMex.TownMenu.ReturnFromRaid.EventResults
{
    class TimeError:GameObject
    {
        public TimeError()
        {
            SetAllColours(GenericUI.ColourData.GoldTextColour);
            // scale is set here, but the draw calls pass their own text scales.
            scale = AssetContainer.TextScaleFour;
            vLocation = new Vector2(512, 250 * Sengine.ScreenRatioUpwardsMultiplier.Y);


        }
        public void DrawTimeError(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1544), AssetContainer.TextScaleSix, vLocation + Offset, Color.DarkRed, fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch);
            Vector2 New = new Vector2(0, 50 * Sengine.ScreenRatioUpwardsMultiplier.Y);
            TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1545), AssetContainer.TextScaleFour, vLocation + Offset + New, GetColour(), fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch);
            New.Y += (40 * Sengine.ScreenRatioUpwardsMultiplier.Y);
            TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1546), AssetContainer.TextScaleFour, vLocation + Offset + New, GetColour(), fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch);

           
        }
        
    }
}
