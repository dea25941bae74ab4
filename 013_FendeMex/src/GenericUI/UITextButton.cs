/*
 * Text button whose frame comes from the UI sheet, either as one fixed sprite or, when the title
 * is too wide, as a left cap, a stretched one-pixel middle slice and a right cap. The constructor
 * measures the title once to make that choice and to size DrawRect. The colour setters change the
 * frame tint and the text colour that DrawButton uses. DrawButton draws the frame first and then
 * the centred title.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.Font;
using static FendeMex.PremiumCurrency.Layout.CommonData;
using static FendeMex.TownMenu.SceneData;

namespace FendeMex.GenericUI
{
    class UITextButton : UIButton
    {
        protected GameObject buttonFrame;

        string title = "";
        /// <summary>
        /// Always 2 * scale * titleSizeMod; the constructor and SetScale both recompute it.
        /// </summary>
        float fontSize;
        bool textExceedsFrameWidth=false;

        int centerLocalWidth;
        Rectangle[] buttonRects;
        float titleSizeMod;
        public Color textColor;
        /// <summary>
        /// Updates the font size and frame scale, but not the tiling choice or centerLocalWidth
        /// made in the constructor.
        /// </summary>
        public void SetScale(float _scale)
        {
            scale = _scale;
            fontSize = 2 * scale * titleSizeMod;
            buttonFrame.scale = scale;
        }
        public UITextButton(string _title, float _titleSizeMod=1)
        {
            titleSizeMod = _titleSizeMod;
            title = _title;
            fontSize = 2 * scale * titleSizeMod;
            Vector2 smallOffset = SpringFontUtil.MeasureString(title, FrameTextFont);
            

            buttonFrame = new GameObject();
            buttonFrame.DrawRect = new Rectangle(271, 24, 45, 18);
            buttonFrame.SetDrawOriginToCentre();
            buttonFrame.scale = scale;

            
            float offsetVal = smallOffset.X * fontSize;
            // The frame is tiled when the scaled text is wider than the frame minus 10. Example:
            // scale 2 and titleSizeMod 1 give fontSize 4; a measured width of 30 becomes 120,
            // which is above 45*2-10 = 80, so the frame is tiled.
            if (offsetVal > buttonFrame.DrawRect.Width * scale - 10)
            {
                textExceedsFrameWidth = true;
                //make the large version of this framebox:
                buttonRects = new Rectangle[3];
                buttonRects[0] = new Rectangle(271, 24, 3, 18);
                buttonRects[1] = new Rectangle(274, 24, 1, 18);
                buttonRects[2] = new Rectangle(313, 24, 3, 18);
                DrawRect = buttonFrame.DrawRect;

                float difference = offsetVal / scale;
                // The middle slice count is the text width in source pixels, rounded, plus 2; in
                // the example 120 / 2 = 60 gives 62.
                centerLocalWidth = ((int)(difference + .5f))+2;

                // The caps plus the middle slices give 3 + 3 + 1*62 = 68 source pixels in the
                // example.
                DrawRect.Width = buttonRects[0].Width + buttonRects[2].Width + buttonRects[1].Width * centerLocalWidth;
            }
            else
            {
                DrawRect = buttonFrame.DrawRect;
            }


            SetToRed(false);
        }

        public void SetText(string text)
        {
            // Only the drawn text changes; the frame size and tiling stay as measured for the
            // constructor's title.
            title = text;
        }
        public void SetToRed(bool toRed=true)
        {
            if (toRed)
            {
                // Red tint on the frame and red text; passing false restores a white frame and
                // orange text, which is the constructor's default.
                buttonFrame.SetAllColours(1, .25f, .25f);
                textColor = FrameTextRedColor;
            }
            else
            {
                buttonFrame.SetAllColours(1, 1, 1);
                textColor = FrameTextOrangeColor;
            }
        }

        public void SetToGreyedOut()
        {
            // Clears only bActive, which makes DrawButton draw at 0.25 alpha.
            bActive = false;
        }
        public void SetToGreen(bool toGreen = true)
        {
            if (toGreen)
            {
                // Changes only the text colour and leaves the frame tint from SetToRed as it is.
                textColor = FrameTextGreenColor;
            }
            else
            {
                textColor = FrameTextOrangeColor;
            }
        }

        private void DrawFrame(SpriteBatch pointspritebatch, Vector2 offset)
        {
            
            
            if (textExceedsFrameWidth)
            {
                // The tiled path draws from a top-left origin, so the left edge is the centre
                // minus half the scaled DrawRect width.
                buttonFrame.DrawOrigin = new Vector2(0, 0);
                buttonFrame.vLocation.X = vLocation.X+offset.X - (DrawRect.Width*.5f*scale * Sengine.UltraWideSreenDownardsMultiplier);
                buttonFrame.vLocation.Y = vLocation.Y+offset.Y - (DrawRect.Height * .5f * scale* Sengine.ScreenRatioUpwardsMultiplier.Y * Sengine.UltraWideSreenDownardsMultiplier);
                buttonFrame.vLocation.X += 1*scale;
                // Each piece sets buttonFrame.DrawRect before it is drawn, so the shared frame
                // object ends each call holding the right-cap rectangle.
                buttonFrame.DrawRect = buttonRects[0];
                buttonFrame.Draw(pointspritebatch, AssetContainer.UISheet, Vector2.Zero, new Vector2(buttonFrame.scale, buttonFrame.scale*Sengine.UltraWideSreenDownardsMultiplier* Sengine.ScreenRatioUpwardsMultiplier.Y));
                // After the left cap, the middle slice is stretched horizontally by
                // centerLocalWidth*scale, and X moves by that same amount to reach the right cap.
                buttonFrame.vLocation.X += buttonRects[0].Width * scale;
                buttonFrame.DrawRect = buttonRects[1];
                buttonFrame.Draw(pointspritebatch, AssetContainer.UISheet, Vector2.Zero, new Vector2(centerLocalWidth * scale * Sengine.UltraWideSreenDownardsMultiplier, buttonFrame.scale*Sengine.ScreenRatioUpwardsMultiplier.Y * Sengine.UltraWideSreenDownardsMultiplier));
                buttonFrame.vLocation.X += centerLocalWidth * scale* Sengine.UltraWideSreenDownardsMultiplier;
                buttonFrame.DrawRect = buttonRects[2];
                buttonFrame.Draw(pointspritebatch, AssetContainer.UISheet, Vector2.Zero, new Vector2(buttonFrame.scale, buttonFrame.scale * Sengine.UltraWideSreenDownardsMultiplier * Sengine.ScreenRatioUpwardsMultiplier.Y));
            }
            else
            {
                buttonFrame.vLocation = vLocation+offset;
                buttonFrame.Draw(pointspritebatch, AssetContainer.UISheet, Vector2.Zero, new Vector2(buttonFrame.scale, buttonFrame.scale * Sengine.UltraWideSreenDownardsMultiplier * Sengine.ScreenRatioUpwardsMultiplier.Y));
            }
            

        }

        public override void DrawButton(SpriteBatch pointspritebatch, Vector2 offset, float alpha = 1)
        {
            if (!bActive)
            {
                // An inactive button replaces the caller's alpha with 0.25 for both the frame and
                // the text.
                alpha = .25f;
            }

            buttonFrame.fAlpha = alpha;
            DrawFrame(pointspritebatch, offset);
            // The title is centred on the button location and shifted down 3 units, scaled by the
            // ratio multipliers.
            TextFunctions.DrawJustifiedText(title, fontSize * Sengine.UltraWideSreenDownardsMultiplier * FontHolder.PixelFontScaleMod, 
                                    offset+vLocation+new Vector2(0, 3*Sengine.ScreenRatioUpwardsMultiplier.Y* Sengine.UltraWideSreenDownardsMultiplier),
                                    textColor, 
                                    alpha, 
                                    FrameTextFont, 
                                    pointspritebatch,false,false);
        }
    }
}
