/*
 * Draws an icon sprite followed by a "current/total" counter, with the current value coloured by
 * whether it has reached the total. The icon is centred on vLocation plus the caller's offset. The
 * text runs rightwards from a fixed offset beside the icon, and each piece starts after the scaled
 * measured width of the piece before it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using static FendeMex.Icons.IconData;
using static FendeMex.PremiumCurrency.Layout.CommonData;
using static FendeMex.TownMenu.SceneData;

namespace FendeMex.GenericUI
{
    class UIIconAndCounter : GameObject
    {
        SPRITE iconType;
        public Vector2 vLocation = Vector2.Zero;

        public int currentCount = 0;
        public int totalCount = 0;
        /// <summary>
        /// Set to (30, -10) in the constructor and never multiplied by scale, unlike the measured
        /// text advances that follow it.
        /// </summary>
        Vector2 counterOffset;
        public float iconScale = 1;
        Vector2 iconDrawOrigin;
        public UIIconAndCounter(SPRITE _iconType)
        {
            scale = PixelScale;
            iconType = _iconType;
            counterOffset.X = 30;
            counterOffset.Y = -10;

            Rectangle rect = GetRectange(iconType);
            // The centre of the icon's source rectangle, so the icon is drawn centred on
            // vLocation.
            iconDrawOrigin = new Vector2(rect.Width / 2f, rect.Height / 2f);
        }

        public void DrawIconAndCounter(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            Draw(pointspritebatch, GetTexture(iconType), vLocation + Offset, scale * iconScale, 0, true, GetRectange(iconType), 1f, Color.White, iconDrawOrigin);
            Vector2 strOffset = Vector2.Zero;

            SpringFont font = FrameTextFont;
            
            string line = ": ";
            TextFunctions.DrawTextWithDropShadow(line, scale, vLocation + counterOffset + Offset, FrameTextColor, 1f, font, pointspritebatch, false, false);
            strOffset.X += SpringFontUtil.MeasureString(line, font).X * scale;
            line = currentCount.ToString();
            // Green once currentCount reaches totalCount and red below it; for example 3 of 5
            // shows red, while 5 of 5, 6 of 5 and 0 of 0 show green.
            TextFunctions.DrawTextWithDropShadow(line, scale, vLocation + counterOffset + Offset + strOffset, currentCount >= totalCount ? FrameTextGreenColor : FrameTextRedColor, 1f, font, pointspritebatch, false, false);
            strOffset.X += SpringFontUtil.MeasureString(line, font).X * scale;
            TextFunctions.DrawTextWithDropShadow("/" + totalCount.ToString(), scale, vLocation + counterOffset + Offset + strOffset, FrameTextColor, 1f, font, pointspritebatch, false, false);
            
        }
    }
}
