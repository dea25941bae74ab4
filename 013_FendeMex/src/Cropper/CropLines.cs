/*
 * Keeps four animated crop-edge values (left, right, top, bottom) and draws them as four coloured
 * lines outlining a rectangle. Each value lives in its own public LerpHandler_Float, so callers
 * retarget an edge through its handler and read it back through the Crop properties.
 * OnUpdateCropLines advances all four handlers each frame. Either draw method then rebuilds the
 * four line positions from the current values before drawing; the two differ only in the draw call
 * used and in how the lines are sized.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SEngine;


namespace FendeMex.Cropper
{
    class CropLines
    {
        /// <summary>
        /// One sprite object per edge, created in the constructor; only the draw methods move them.
        /// </summary>
        GameObject m_cropLeftEdge;
        GameObject m_cropRightEdge;
        GameObject m_cropTopEdge;
        GameObject m_cropBottomEdge;

        /// <summary>
        /// Public so callers can start new lerps on an edge; the Crop properties and both draw
        /// methods read their Value.
        /// </summary>
        public SEngine.LerpHandler_Float lerperForCropLeft;
        public SEngine.LerpHandler_Float lerperForCropRight;
        public SEngine.LerpHandler_Float lerperForCropTop;
        public SEngine.LerpHandler_Float lerperForCropBottom;

        public float CropLeft
        {
            get
            {
                return lerperForCropLeft.Value;
            }
        }

        public float CropRight
        {
            get
            {
                return lerperForCropRight.Value;
            }
        }

        public float CropTop
        {
            get
            {
                return lerperForCropTop.Value;
            }
        }

        public float CropBottom
        {
            get
            {
                return lerperForCropBottom.Value;
            }
        }

        /// <summary>
        /// Private, so code outside the class must supply all four starting edge values.
        /// </summary>
        CropLines()
        {

        }

        public CropLines(float _cropLeft, float _cropRight, float _cropTop, float _cropBottom)
        {
            lerperForCropLeft = new LerpHandler_Float();
            lerperForCropRight = new LerpHandler_Float();
            lerperForCropTop = new LerpHandler_Float();
            lerperForCropBottom = new LerpHandler_Float();

            // Seeds each handler by passing its constructor value for both value parameters,
            // followed by 0.0f.
            lerperForCropLeft.SetLerp(true, _cropLeft, _cropLeft, 0.0f, false);
            lerperForCropRight.SetLerp(true, _cropRight, _cropRight, 0.0f, false);
            lerperForCropTop.SetLerp(true, _cropTop, _cropTop, 0.0f, false);
            lerperForCropBottom.SetLerp(true, _cropBottom, _cropBottom, 0.0f, false);

            m_cropLeftEdge = new GameObject();
            // Every edge uses the same 1×1 source rectangle; the Vector2 size passed at draw time
            // gives each line its length and thickness.
            m_cropLeftEdge.DrawRect = new Rectangle(1, 1, 1, 1);
            m_cropLeftEdge.scale = 0.0f;
            m_cropLeftEdge.SetDrawOriginToCentre();
            // As RGB, the left edge is cyan, right red, top green and bottom magenta, so the four
            // edges can be told apart on screen.
            m_cropLeftEdge.fRed = 0.0f;
            m_cropLeftEdge.fGreen = 1.0f;
            m_cropLeftEdge.fBlue = 1.0f;

            m_cropRightEdge = new GameObject();
            m_cropRightEdge.DrawRect = new Rectangle(1, 1, 1, 1);
            m_cropRightEdge.scale = 0.0f;
            m_cropRightEdge.SetDrawOriginToCentre();
            m_cropRightEdge.fRed = 1.0f;
            m_cropRightEdge.fGreen = 0.0f;
            m_cropRightEdge.fBlue = 0.0f;

            m_cropTopEdge = new GameObject();
            m_cropTopEdge.DrawRect = new Rectangle(1, 1, 1, 1);
            m_cropTopEdge.scale = 0.0f;
            m_cropTopEdge.SetDrawOriginToCentre();
            m_cropTopEdge.fRed = 0.0f;
            m_cropTopEdge.fGreen = 1.0f;
            m_cropTopEdge.fBlue = 0.0f;

            m_cropBottomEdge = new GameObject();
            m_cropBottomEdge.DrawRect = new Rectangle(1, 1, 1, 1);
            m_cropBottomEdge.scale = 0.0f;
            m_cropBottomEdge.SetDrawOriginToCentre();
            m_cropBottomEdge.fRed = 1.0f;
            m_cropBottomEdge.fGreen = 0.0f;
            m_cropBottomEdge.fBlue = 1.0f;
        }

        /// <summary>
        /// All four handlers are updated before their results are combined, so no edge is skipped
        /// when another has already returned true; the method returns true only if all four do.
        /// </summary>
        public bool OnUpdateCropLines(float _deltaTime)
        {
            bool finishedCropLeft, finishedCropRight, finishedCropTop, finishedCropBottom;
            finishedCropLeft = lerperForCropLeft.UpdateLerpHandler(_deltaTime);
            finishedCropRight = lerperForCropRight.UpdateLerpHandler(_deltaTime);
            finishedCropTop = lerperForCropTop.UpdateLerpHandler(_deltaTime);
            finishedCropBottom = lerperForCropBottom.UpdateLerpHandler(_deltaTime);

            return finishedCropLeft && finishedCropRight && finishedCropTop && finishedCropBottom;
        }

        public void OnDrawCropLines(SpriteBatch _targetSpriteBatch, Texture2D _targetSpriteSheet, Vector2 _offset)
        {
            // Vertical edges sit at their X values, centred between top and bottom; horizontal
            // edges sit at their Y values, centred between left and right. Example: left 100,
            // right 300, top 50, bottom 250 puts the left edge at (100, 150) and the top edge at
            // (200, 50), with width 200 and height 200.
            m_cropLeftEdge.vLocation.X = lerperForCropLeft.Value;
            m_cropLeftEdge.vLocation.Y = 0.5f * (lerperForCropTop.Value + lerperForCropBottom.Value);
            m_cropRightEdge.vLocation.X = lerperForCropRight.Value;
            m_cropRightEdge.vLocation.Y = m_cropLeftEdge.vLocation.Y;
            m_cropTopEdge.vLocation.Y = lerperForCropTop.Value;
            m_cropTopEdge.vLocation.X = 0.5f * (m_cropLeftEdge.vLocation.X + m_cropRightEdge.vLocation.X);
            m_cropBottomEdge.vLocation.Y = lerperForCropBottom.Value;
            m_cropBottomEdge.vLocation.X = m_cropTopEdge.vLocation.X;

            // Math.Abs keeps the lengths positive even if left passes right or top passes bottom.
            float cropLineWidth = (float)Math.Abs(m_cropRightEdge.vLocation.X - m_cropLeftEdge.vLocation.X);
            float cropLineHeight = (float)Math.Abs(m_cropBottomEdge.vLocation.Y - m_cropTopEdge.vLocation.Y);
            float thickness = 2.0f;
            // Only the horizontal lines' thickness is scaled by the screen-ratio multiplier;
            // vertical lines stay 2 wide.
            float thickness_h = 2.0f * Sengine.ScreenRatioUpwardsMultiplier.Y;

            m_cropLeftEdge.Draw(_targetSpriteBatch, _targetSpriteSheet, _offset, new Vector2(thickness, cropLineHeight));
            m_cropRightEdge.Draw(_targetSpriteBatch, _targetSpriteSheet, _offset, new Vector2(thickness, cropLineHeight));
            m_cropTopEdge.Draw(_targetSpriteBatch, _targetSpriteSheet, _offset, new Vector2(cropLineWidth, thickness_h));
            m_cropBottomEdge.Draw(_targetSpriteBatch, _targetSpriteSheet, _offset, new Vector2(cropLineWidth, thickness_h));
        }

        public void OnDrawCropLinesInWorldOffsetSpace(SpriteBatch _targetSpriteBatch, Texture2D _targetSpriteSheet, Vector2 _offset)
        {

            m_cropLeftEdge.vLocation.X = lerperForCropLeft.Value;
            m_cropLeftEdge.vLocation.Y = 0.5f * (lerperForCropTop.Value + lerperForCropBottom.Value);
            m_cropRightEdge.vLocation.X = lerperForCropRight.Value;
            m_cropRightEdge.vLocation.Y = m_cropLeftEdge.vLocation.Y;
            m_cropTopEdge.vLocation.Y = lerperForCropTop.Value;
            m_cropTopEdge.vLocation.X = 0.5f * (m_cropLeftEdge.vLocation.X + m_cropRightEdge.vLocation.X);
            m_cropBottomEdge.vLocation.Y = lerperForCropBottom.Value;
            m_cropBottomEdge.vLocation.X = m_cropTopEdge.vLocation.X;

            // Adds one unit to each length; in the height, only the difference is scaled by
            // ScreenRationReductionMultiplier.Y, because multiplication binds before the addition.
            float cropLineWidth = 1 + (float)Math.Abs(m_cropRightEdge.vLocation.X - m_cropLeftEdge.vLocation.X);
            float cropLineHeight = 1 + (float)Math.Abs(m_cropBottomEdge.vLocation.Y - m_cropTopEdge.vLocation.Y)* Sengine.ScreenRationReductionMultiplier.Y;
            float thickness = 2.0f;
            float thickness_h = 2.0f * Sengine.ScreenRatioUpwardsMultiplier.Y;


            // Here the position is passed explicitly as the edge location plus the offset, with a
            // trailing 0.0f.
            m_cropLeftEdge.WorldOffsetDraw(_targetSpriteBatch, _targetSpriteSheet, m_cropLeftEdge.vLocation + _offset, new Vector2(thickness, cropLineHeight), 0.0f);

            m_cropRightEdge.WorldOffsetDraw(_targetSpriteBatch, _targetSpriteSheet, m_cropRightEdge.vLocation  + _offset, new Vector2(thickness, cropLineHeight), 0.0f);
            m_cropTopEdge.WorldOffsetDraw(_targetSpriteBatch, _targetSpriteSheet, m_cropTopEdge.vLocation + _offset, new Vector2(cropLineWidth, thickness_h), 0.0f);
            m_cropBottomEdge.WorldOffsetDraw(_targetSpriteBatch, _targetSpriteSheet, m_cropBottomEdge.vLocation + _offset, new Vector2(cropLineWidth, thickness_h), 0.0f);
        }

    }
}
