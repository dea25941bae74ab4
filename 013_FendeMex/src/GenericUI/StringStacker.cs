/*
 * Draws a list of strings one below another, 22 units apart and scaled by the screen ratio. Each
 * line is either centred or left-aligned, with no drop shadow. GetStringPosYByIndex gives the same
 * vertical offsets that DrawStrings uses, so callers can line other items up with a given line.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.PremiumCurrency.Layout;
using FendeMex.TownMenu;

namespace FendeMex.GenericUI
{
    class StringStacker
    {
        public enum ALIGNMENT
        {
            CENTER,
            LEFT
        }

        private const float offsetInterval = 22.0f;

        private List<string> stringList;
        private ALIGNMENT alignment;

        public Vector2 vLocation = Vector2.Zero;

        public StringStacker(List<string> strings, ALIGNMENT _alignment)
        {
            // Keeps the caller's list reference, so later edits to that list change what is drawn.
            stringList = strings;
            alignment = _alignment;
        }

        /// <summary>
        /// Returns stringIndex × 22 × the screen ratio, measured from vLocation. For example, index
        /// 3 at ratio 1 gives 66. Zero or negative indices return 0.
        /// </summary>
        public float GetStringPosYByIndex(int stringIndex)
        {
            float offsetY = 0;
            for (int i = 0; i < stringIndex; ++i)
                offsetY += offsetInterval * Sengine.ScreenRatioUpwardsMultiplier.Y;

            return offsetY;
        }

        public void DrawStrings(SpriteBatch pointspritebatch, Vector2 offset)
        {
            Vector2 drawPos = vLocation+offset;

            foreach (string s in stringList)
            {
                // CENTER uses the justified-text call, and LEFT uses the plain text call with its
                // shadow turned off.
                if (alignment == ALIGNMENT.CENTER)
                    TextFunctions.DrawJustifiedText(s, SceneData.PixelScale, drawPos, CommonData.FrameTextColor, 1.0f, CommonData.FrameTextFont, pointspritebatch, DropShadow:false);
                else if (alignment == ALIGNMENT.LEFT)
                    TextFunctions.DrawTextWithDropShadow(s, SceneData.PixelScale, drawPos, CommonData.FrameTextColor, 1.0f, CommonData.FrameTextFont, pointspritebatch, dropShadow: false);

                drawPos.Y += offsetInterval * Sengine.ScreenRatioUpwardsMultiplier.Y;
            }
        }
    }
}
