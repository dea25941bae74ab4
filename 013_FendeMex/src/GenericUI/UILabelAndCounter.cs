/*
 * Draws one text line "label: current/total" and colours the current value green once it reaches
 * the total, red below it. Each segment starts at vLocation plus the caller's offset, plus the
 * scaled measured widths of the segments before it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using static FendeMex.Icons.IconData;
using static FendeMex.PremiumCurrency.Layout.CommonData;
using static FendeMex.TownMenu.SceneData;

namespace FendeMex.GenericUI
{
    class UILabelAndCounter : GameObject
    {
        string label;
        

        public int currentCount = 0;
        public int totalCount = 0;
        public float iconScale = 1;
        public UILabelAndCounter(string _label)
        {
            scale = PixelScale;
            label = _label;
        }

        public void DrawIconAndCounter(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            Vector2 strOffset = Vector2.Zero;

            SpringFont font = FrameTextFont;
            
            // The colon and space belong to the first segment, so the count starts right after
            // them.
            string line = label+": ";
            TextFunctions.DrawTextWithDropShadow(line, scale, vLocation + Offset, FrameTextColor, 1f, font, pointspritebatch, false, false);
            strOffset.X += SpringFontUtil.MeasureString(line, font).X * scale;
            line = currentCount.ToString();
            // For example, with totalCount 10, a currentCount of 9 draws red and a currentCount of
            // 10 draws green.
            TextFunctions.DrawTextWithDropShadow(line, scale, vLocation + Offset + strOffset, currentCount>= totalCount? FrameTextGreenColor:FrameTextRedColor, 1f, font, pointspritebatch, false, false);
            strOffset.X += SpringFontUtil.MeasureString(line, font).X * scale;
            TextFunctions.DrawTextWithDropShadow("/"+totalCount.ToString(), scale, vLocation + Offset + strOffset, FrameTextColor, 1f, font, pointspritebatch, false, false);
            
        }
    }
}
