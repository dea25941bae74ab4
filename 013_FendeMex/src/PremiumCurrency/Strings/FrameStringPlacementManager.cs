/*
 * Draws a list of plain strings inside a layout's frame box at a fixed line spacing. It uses
 * justified text for CENTER and drop-shadowed text for LEFT. It works like the special-string
 * placement class but starts lower, at 72.5 instead of 62, and makes no per-line height
 * adjustment. It also exposes textColor, so callers can change the colour after construction.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using FendeMex.PremiumCurrency.Layout;
using FendeMex.TownMenu;

namespace FendeMex.PremiumCurrency.Strings
{
    class FrameStringPlacementManager
    {
        public enum ALIGNMENT
        {
            CENTER,
            LEFT
        }

        const float
         offsetInterval = 22;
        float framedMessageOffsetX = 60,
            framedMessageOffsetY = 72.5f;

        List<string> stringList;
        BaseLayout layoutRef;
        ALIGNMENT alignment;

       /// <summary>
       /// Starts as the frame text colour and applies to every line of the next DrawStrings call.
       /// </summary>
       public Color textColor;

        # region constructor
        public FrameStringPlacementManager(List<string> strings, BaseLayout layout, ALIGNMENT _alignment, float _topPadding = 0, float _leftPadding = 0)
        {
            stringList = strings;
            layoutRef = layout;
            alignment = _alignment;

            framedMessageOffsetY += _topPadding;
            framedMessageOffsetX += _leftPadding;

            textColor = CommonData.FrameTextColor;
        }
        #endregion


        /// <summary>
        /// Matches the Y that DrawStrings uses for that line: top Y + (72.5 + top padding + 22 ×
        /// index) × ratio. For example, index 1 at ratio 1 with no padding gives top Y + 94.5.
        /// </summary>
        public float GetStringPosYByIndex(int stringIndex)
        {
            float pos = layoutRef.frameBox.GetTopScreenPos().Y;

            pos += framedMessageOffsetY * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y;

            for (int i = 0; i < stringIndex; i++)
                pos += offsetInterval * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y;

            return pos;
        }

        public void DrawStrings(SpriteBatch pointspritebatch)
        {
            Vector2 usePos = Vector2.Zero;

            if (alignment == ALIGNMENT.CENTER)
                usePos = layoutRef.frameBox.GetTopScreenPos();
            else if (alignment == ALIGNMENT.LEFT)
            {
                usePos = layoutRef.frameBox.GetTopLeftScreenPos();
                usePos.X += framedMessageOffsetX;
            }

            usePos.Y += framedMessageOffsetY * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y;

            foreach (string st in stringList)
            {
                if (alignment == ALIGNMENT.CENTER)
                    SEngine.TextFunctions.DrawJustifiedText(st, SceneData.PixelScale, usePos,
                                textColor, 1, CommonData.FrameTextFont, pointspritebatch, false, false);
                else if (alignment == ALIGNMENT.LEFT)
                 SEngine.TextFunctions.DrawTextWithDropShadow(st, SceneData.PixelScale, usePos,
                     textColor, 1, CommonData.FrameTextFont, pointspritebatch, false, false);

                // Each line moves down by the same scaled step, whatever its content.
                usePos.Y += offsetInterval * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y;
            }
        }
    }
}
