/*
 * Draws a rectangular box assembled from corner, edge and centre tiles of a style's texture,
 * centred on vLocation. It also draws a row of icon-and-label fields near its bottom edge and a
 * title. dim holds the tile counts across and down. The size getters turn those counts into screen
 * width and height, GetTopLeftScreenPos uses them to find the corner, and DrawFramebox walks row
 * by row from that corner. SetScreenRatioToSmallerVertically switches the box to unstretched
 * vertical tile spacing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using System;
using System.Collections.Generic;
using FendeMex.GenericUI.UIData;

namespace FendeMex.GenericUI
{
    class UITiledFramebox : GameObject
    {
        public string title = "";
        public enum STYLE { STANDARD }

        /// <summary>
        /// The texture and per-position source rectangles, looked up from the STYLE value.
        /// </summary>
        UITiledFrameBoxStyle style;
        Vector2Int dim;
        List<UIIconAndLabel> iconLabels;

        /// <summary>
        /// When true, middle rows use a vertical factor of 1 instead of
        /// ScreenRatioUpwardsMultiplier.Y, and the bottom row is moved up.
        /// </summary>
        bool SkipScreenRatioMultiplier = false;
        
        public UITiledFramebox(int tilesAcross, int tilesDown, float _scale, STYLE _styleType = STYLE.STANDARD)
        {
            title = " ";
            style = UITiledFrameboxData.GetFrameStyle(_styleType);
            dim = new Vector2Int(tilesAcross, tilesDown);
            scale = _scale;
            iconLabels = new List<UIIconAndLabel>();

            SkipScreenRatioMultiplier = false;
        }

        public void SetScreenRatioToSmallerVertically()
        {
            if (!SkipScreenRatioMultiplier)
            {
                // The flag guard means vLocation.Y is multiplied only once, however many times
                // this is called.
                SkipScreenRatioMultiplier = true;
                vLocation.Y *= Sengine.ScreenRatioUpwardsMultiplier.Y;
            }
        }
        
        public UITiledFramebox(float width, int tilesDown, float _scale, STYLE _styleType = STYLE.STANDARD)
        {
            scale = _scale;
            // One tile is 32 source pixels times scale, and one extra tile width is added before
            // rounding up. Example: width 100 at scale 2 gives 164 / 64 = 2.56, so 3 tiles across.
            float width1 = 32 * scale;
            width += width1;

            int tilesAcross = (int)Math.Ceiling(width / width1);

            style = UITiledFrameboxData.GetFrameStyle(_styleType);
            dim = new Vector2Int(tilesAcross, tilesDown);

            iconLabels = new List<UIIconAndLabel>();
            
        }
        public void AddIconLabels(UIIconAndLabel label)
        {
            iconLabels.Add(label);
        }

        /// <summary>
        /// Draws one tile with its vertical scale multiplied by YMult; the overload without YMult
        /// draws at uniform scale.
        /// </summary>
        void HelperDrawFunc(Vector2 currPos, Rectangle rect, SpriteBatch pointspritebatch, Vector2 Offset, float YMult)
        {
            Draw(pointspritebatch, style.texture, currPos + Offset, new Vector2(scale, scale*YMult), 0, rect, 1f, Color.White);
        }
        void HelperDrawFunc(Vector2 currPos, Rectangle rect, SpriteBatch pointspritebatch, Vector2 Offset)
        {
            base.Draw(pointspritebatch, style.texture, currPos + Offset, scale, 0, true, rect, 1f, Color.White);
        }
        public void DrawFramebox(SpriteBatch pointspritebatch, Vector2 Offset = default)
        {
            //Desert hack. Here because the IconBadges ability screen has them too close togehter when upscaling.
            //So this will ensure the framebox becomes as small of the width vertically as it can.
            float YRatioMult = Sengine.ScreenRatioUpwardsMultiplier.Y;
            if (SkipScreenRatioMultiplier)
            {
                YRatioMult = 1;
            }

            // Counts of non-end tiles; a dimension of 2 or less draws only the two end tiles on
            // that axis.
            int wMinusEnds = dim.X - 2;
            int hMinusEnds = dim.Y - 2;

            // The centre tile's scaled width is used as the step both across and down.
            float widthPer = style.center.Width * scale;

            Vector2 startPos = GetTopLeftScreenPos();
            // The start is truncated to whole pixels, and each new row returns X to this truncated
            // value.
            Vector2 currPos = new Vector2((int)startPos.X, (int)startPos.Y);

            //Top Row//
            HelperDrawFunc(currPos, style.topleft, pointspritebatch, Offset);
            currPos.X += widthPer;
            for (int i = 0; i < wMinusEnds; ++i)
            {
                HelperDrawFunc(currPos, style.top, pointspritebatch, Offset);
                currPos.X += widthPer;
            }
            HelperDrawFunc(currPos, style.topright, pointspritebatch, Offset);

            //Middle Rows//
            currPos.Y += widthPer*YRatioMult;
            currPos.X = (int)startPos.X;
            // Each middle row is drawn with the vertical stretch and then advances Y by one
            // stretched tile step.
            for (int j = 0; j < hMinusEnds; ++j)
            {
                HelperDrawFunc(currPos, style.centerleft, pointspritebatch, Offset, YRatioMult);
                currPos.X += widthPer;
                for (int i = 0; i < wMinusEnds; ++i)
                {
                    HelperDrawFunc(currPos, style.center, pointspritebatch, Offset, YRatioMult);
                    currPos.X += widthPer;
                }
                HelperDrawFunc(currPos, style.centerright, pointspritebatch, Offset, YRatioMult);
                currPos.Y += widthPer*YRatioMult;
                currPos.X = (int)startPos.X;
            }

            
            //Bottom Row//
            //Desert hack. Sometimes the height mults by the YRatioMult on a vertical only screen that's too tall.
            //In this case, the YRatioMult we need is 1. And we need to compensate by HALF of it's vertical space
            //being added.
            if (SkipScreenRatioMultiplier)
            {
                // With the ratio skipped, the bottom row moves up by 0.75 of the bottom tile's
                // height times the screen-ratio factor; this amount is not multiplied by scale.
                currPos.Y -= style.bottomcenter.Height * Sengine.ScreenRatioUpwardsMultiplier.Y * .75f;
            }
            currPos.X = (int)startPos.X;

            HelperDrawFunc(currPos, style.bottomleft, pointspritebatch, Offset);
            currPos.X += widthPer;
            for (int i = 0; i < wMinusEnds; ++i)
            {
                HelperDrawFunc(currPos, style.bottomcenter, pointspritebatch, Offset);
                currPos.X += widthPer;
            }
            HelperDrawFunc(currPos, style.bottomright, pointspritebatch, Offset);


            //Icons and labels//
            Vector2 IconPos = GetBottomRightScreenPos() + new Vector2(-190, -55*YRatioMult);
            // Fields start 190 units left of and 55 stretched units above the bottom-right corner,
            // then run leftwards; each next field moves left by the previous field's Width plus 8.
            foreach(var il in iconLabels)
            {
                il.vLocation = IconPos;
                il.DrawIconAndLabel(pointspritebatch, Offset);
                IconPos.X -= il.Width + 8;

            }

            //Title:

            Microsoft.Xna.Framework.Vector2 TextPos = new Microsoft.Xna.Framework.Vector2(Sengine.ReferenceScreenRes.X * .5f, startPos.Y+24*Sengine.ScreenRatioUpwardsMultiplier.Y);

            // The title X is the centre of the reference screen rather than vLocation, and its Y
            // is 24 stretched units below the box's top edge.
            TextFunctions.DrawJustifiedText(title, scale*2* Font.FontHolder.PixelFontScaleMod, TextPos,
                    new Color(78, 55, 39),
                    1, AssetContainer.PixelFont, pointspritebatch, false, false);
        }

        /// <summary>
        /// bottomright is the top-left corner plus the total width and height, so it matches
        /// GetBottomRightScreenPos.
        /// </summary>
        public void GetCorners(out Vector2 topLeft, out Vector2 bottomright)
        {
            topLeft = GetTopLeftScreenPos();
            bottomright = topLeft;
            bottomright.X += GetTotalWidth();
            bottomright.Y += GetTotalHeight();
        }

        /// <summary>
        /// Top-centre point: vLocation moved up by half the total height, with X unchanged.
        /// </summary>
        public Vector2 GetTopScreenPos()
        {
            Vector2 start = vLocation;
            float widthPer = dim.Y * scale;
            start.Y -= GetTotalHeight()*.5f;
            return start;
        }

        /// <summary>
        /// The box is centred on vLocation, so half the total width and half the total height are
        /// subtracted to reach the top-left corner.
        /// </summary>
        public Vector2 GetTopLeftScreenPos()
        {
            Vector2 start = new Vector2();
            float widthPer = dim.X * scale;
            start= vLocation;
            start.X -= GetTotalWidth()*.5f;
            widthPer = dim.Y * scale;
            start.Y -= GetTotalHeight()*.5f;
            
            return start;
        }

        public Vector2 GetBottomRightScreenPos()
        {
            return GetTopLeftScreenPos() + new Vector2(GetTotalWidth(), GetTotalHeight());
        }

        /// <summary>
        /// Adds the left and right corner widths to one top-tile width per inner column; for
        /// example, 16-pixel tiles, 4 across, at scale 2 give 32 + 32 + 2*32 = 128.
        /// </summary>
        public float GetTotalWidth()
        {
            int wMinusEnds = dim.X - 2;

            float leftWidth = scale * style.topleft.Width;
            float mainWidth = scale * style.top.Width;
            float rightWidth = scale * style.topright.Width;

            float totalWidth = leftWidth + rightWidth;
            for (int i = 0; i < wMinusEnds; ++i)
                totalWidth += mainWidth;
            return totalWidth;
        }

        /// <summary>
        /// Sums the corner and top-tile heights the same way, then always multiplies by
        /// ScreenRatioUpwardsMultiplier.Y, even when drawing skips the ratio.
        /// </summary>
        public float GetTotalHeight()
        {
            int wMinusEnds = dim.Y - 2;
            
            float leftHeight = scale * style.topleft.Height;
            float mainHeight = scale * style.top.Height;
            float rightHeight = scale * style.topright.Height;

            float totalhHeight = leftHeight + rightHeight;
            for (int i = 0; i < wMinusEnds; ++i)
                totalhHeight += mainHeight;
            return totalhHeight * Sengine.ScreenRatioUpwardsMultiplier.Y;
        }
    }
}
