/*
 * Draws a banner sprite from the second UI sheet, centred near the top of the screen, with a fixed
 * line of justified gold text beneath it, but only while either of the two GameFlags event flags
 * is set. The helper text object holds only the text's colour, alpha and vertical offset from the
 * banner.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace FendeMex.GenericUI
{
    class IAPSaleBanner : GameObject
    {
        GameObject textgameobject;

        public IAPSaleBanner()
        {
            DrawRect = new Rectangle(783,1002, 209,22);
            scale = TownMenu.SceneData.PixelScale;
            SetDrawOriginToCentre();
            vLocation = new Vector2(512, 60);

            textgameobject = new GameObject();
            textgameobject.SetAllColours(ColourData.GoldTextColour);
            // Offset below the banner centre, scaled by the engine's upward screen-ratio
            // multiplier. DrawIAPSaleBanner adds it to the banner's vLocation.
            textgameobject.vLocation.Y = 22f * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y;
         
        }

        public void UpdateIAPSaleBanner()
        {

        }
        public void DrawIAPSaleBanner(SpriteBatch pointspritebatch)
        {
            if (GameFlags.IsCNY || GameFlags.IsCNYTwo)
            {
                Draw(pointspritebatch, AssetContainer.UISheetTwo);

                TextFunctions.DrawJustifiedText("ENDS 25TH FEB", 3f, vLocation + textgameobject.vLocation,
                    textgameobject.GetColour(), textgameobject.fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch);
                
            }
        }
    }
}
