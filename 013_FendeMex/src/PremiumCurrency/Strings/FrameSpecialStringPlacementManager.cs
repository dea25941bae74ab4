/*
 * Places a vertical list of SpecialString lines inside a layout's frame box. Lines start either
 * from the top point of the box or from its top-left corner plus a horizontal inset. Vertical
 * distances are scaled by the engine's upward screen-ratio multiplier, and each line's height
 * moves it so that taller lines keep their spacing. GetStringPosYByIndex gives the fixed-spacing Y
 * of a line, without the height adjustment that DrawStrings applies.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


using FendeMex.PremiumCurrency.Layout;
using FendeMex.Utility;

namespace FendeMex.PremiumCurrency.Strings
{
    class FrameSpecialStringPlacementManager
    {
        public enum ALIGNMENT
        {
            CENTER,
            LEFT
        }

        const float
         offsetInterval = 22;
        /// <summary>
        /// These defaults are per instance, and each constructor adds its paddings to them once.
        /// </summary>
        float framedMessageOffsetX = 60,
            framedMessageOffsetY = 62;

        List<SpecialString> stringList;
        BaseLayout layoutRef;
        ALIGNMENT alignment;

        # region constructor
        public FrameSpecialStringPlacementManager(List<SpecialString> strings, BaseLayout layout, ALIGNMENT _alignment, float _topPadding = 0, float _leftPadding = 0)
        {
            stringList = strings;
            layoutRef = layout;
            alignment = _alignment;

            framedMessageOffsetY += _topPadding;
            framedMessageOffsetX += _leftPadding;
        }

        /// <summary>
        /// The plain strings are wrapped in the orange frame colour with "left" alignment, whatever
        /// ALIGNMENT is passed.
        /// </summary>
        public FrameSpecialStringPlacementManager(string[] strings, BaseLayout layout, ALIGNMENT _alignment, float _topPadding = 0, float _leftPadding = 0)
        {
            stringList = SpecialStringUtil.ConvertNormalStringsToSpecialStrings(strings, CommonData.FrameTextOrangeColor, "left");


            layoutRef = layout;
            alignment = _alignment;

            framedMessageOffsetY += _topPadding;
            framedMessageOffsetX += _leftPadding;
        }

        #endregion


        /// <summary>
        /// Example at ratio 1 with no top padding: index 2 gives top Y + 62 + 22 + 22, which is top
        /// Y + 106.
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



            foreach (SpecialString st in stringList)
            {
                float heightDif = st.Height - 27;
                usePos.Y += (heightDif / 2) * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y;
                st.DrawString(pointspritebatch, usePos);
                usePos.Y += (offsetInterval + heightDif / 2) * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y;
            }
        }
    }
}
