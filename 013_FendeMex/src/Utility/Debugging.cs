using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using System;

namespace FendeMex.Utility
{
    /// <summary>
    /// Static helpers that draw debug points and lines by stretching a single white pixel; Init
    /// must run before any other call.
    /// </summary>
    static class Debugging
    {
        #region PRIVATE_DATA_MEMBERS
        private static GameObject m_gameObjForPointRenderer;
        private static GameObject m_gameObjForLineRenderer;
        private static Rectangle m_whitePixelRect;
        #endregion // PRIVATE_DATA_MEMBERS

        #region PUBLIC_DATA_FUNCTIONS
        internal static void Init(Rectangle _whitePixelRect)
        {
            m_whitePixelRect = _whitePixelRect;

            m_gameObjForPointRenderer = new GameObject();
            m_gameObjForPointRenderer.DrawRect = m_whitePixelRect;
            // The point is four pixels square, centred on its location, and drawn red by default.
            m_gameObjForPointRenderer.scale = 4;
            m_gameObjForPointRenderer.fRed = 1;
            m_gameObjForPointRenderer.fGreen = 0;
            m_gameObjForPointRenderer.fBlue = 0;
            m_gameObjForPointRenderer.SetDrawOriginToCentre();

            m_gameObjForLineRenderer = new GameObject();
            m_gameObjForLineRenderer.DrawRect = m_whitePixelRect;
            m_gameObjForLineRenderer.scale = 2;
            m_gameObjForLineRenderer.fRed = 0;
            m_gameObjForLineRenderer.fGreen = 1;
            m_gameObjForLineRenderer.fBlue = 1;
            // A zero origin puts the line's left end at its start position, so scaling along X
            // stretches it toward the end point.
            m_gameObjForLineRenderer.DrawOrigin = Vector2.Zero;
        }

        /// <summary>
        /// <para>
        /// This sets the debug line thickness.
        /// </para>
        /// </summary>
        internal static void SetLineThickness(float _thickness)
        {
            m_lineThickness = _thickness;
        }

        /// <summary>
        /// Returns the current line thickness that is
        /// used to draw all debug lines.
        /// </summary>
        internal static float GetLineThickness()
        {
            return m_lineThickness;
        }

        /// <summary>
        /// Sets the debug point renderer color.
        /// </summary>
        internal static void SetPointRendererColor(float _red, float _green, float _blue)
        {
            m_gameObjForPointRenderer.SetAllColours(_red, _green, _blue);
        }

        /// <summary>
        /// Sets the debug point renderer opacity.
        /// </summary>
        internal static void SetPointRendererOpacity(float _alpha)
        {
            m_gameObjForPointRenderer.fTargetAlpha = m_gameObjForPointRenderer.fAlpha = _alpha;
        }

        /// <summary>
        /// Sets the debug line renderer color.
        /// </summary>
        internal static void SetLineRendererColor(float _red, float _green, float _blue)
        {
            m_gameObjForLineRenderer.SetAllColours(_red, _green, _blue);
        }

        /// <summary>
        /// Sets the debug line renderer opacity.
        /// </summary>
        internal static void SetLineRendererOpacity(float _alpha)
        {
            m_gameObjForLineRenderer.fTargetAlpha = m_gameObjForLineRenderer.fAlpha = _alpha;
        }

        /// <summary>
        /// Sets the debug point renderer scale.
        /// </summary>
        internal static void SetPointRendererScale(float _scale)
        {
            m_gameObjForPointRenderer.scale = _scale;
        }

        /// <summary>
        /// Gets the current debug point renderer scale.
        /// </summary>
        internal static float GetPointRendererScale()
        {
            return m_gameObjForPointRenderer.scale;
        }

        /// <summary>
        /// Makes a new game object that represents a point with
        /// its own attribute consisting as follows:
        /// <para>1. Define the location the point should be drawn at.</para>
        /// <para>2. Define the color the point will have</para>
        /// </summary>
        /// <param name="_location">The location the point will be drawn at.</param>
        /// <param name="_red">Red component of the point in the range [0 - 1].</param>
        /// <param name="_green">Green component of the point in the range [0 - 1].</param>
        /// <param name="_blue">Blue component of the point in the range [0 - 1].</param>
        internal static GameObject MakeDebuggingPoint(Vector2 _location, float _red, float _green, float _blue)
        {
            // Builds a standalone point object that is not tied to the shared point renderer's
            // colour or scale.
            GameObject tempGameObj = new GameObject();
            tempGameObj.DrawRect = m_whitePixelRect;
            tempGameObj.scale = 4;
            tempGameObj.SetDrawOriginToCentre();
            tempGameObj.vLocation = _location;
            tempGameObj.fRed = tempGameObj.fTargetRed = _red;
            tempGameObj.fGreen = tempGameObj.fTargetGreen = _green;
            tempGameObj.fBlue = tempGameObj.fTargetBlue = _blue;
            return tempGameObj;
        }
        #endregion // PUBLIC_DATA_FUNCTIONS

        #region PRIVATE_DATA_FUNCTIONS
        private static void _DrawObjectInScreenSpace(SpriteBatch _targetSpriteBatch, Texture2D _targetSpriteSheet, GameObject _gameObj, Vector2 _scale, float _angle, float _alpha, Color _color)
        {
            // The position and source rectangle always come from the shared line renderer, so
            // these helpers only suit line drawing.
            _gameObj.Draw(_targetSpriteBatch, _targetSpriteSheet, m_gameObjForLineRenderer.vLocation, _scale, _angle, m_gameObjForLineRenderer.DrawRect, _alpha, _color);
        }

        private static void _DrawObjectInWorldOffsetSpace(SpriteBatch _targetSpriteBatch, Texture2D _targetSpriteSheet, GameObject _gameObj, Vector2 _scale, float _angle, float _alpha, Color _color)
        {
            _gameObj.WorldOffsetDraw(_targetSpriteBatch, _targetSpriteSheet, m_gameObjForLineRenderer.vLocation, _scale, _angle, false, m_gameObjForLineRenderer.DrawRect, _alpha, _color);
        }

        private static void _PrepareLineObject(Vector2 _startPos, Vector2 _endPos, ref GameObject _outObj, out Vector2 _outScale, out float _outAngle)
        {
            // The shared line object is changed in place, so each draw overwrites the previous
            // line's position.
            _outObj.vLocation = _startPos;

            // Aparently the opposite of usual.
            float dY = (_endPos.Y - _startPos.Y) * Sengine.ScreenRationReductionMultiplier.Y;
            float dX = _endPos.X - _startPos.X;
            _outAngle = (float)Math.Atan2(dY, dX);

            Vector2 vDistance = new Vector2(_endPos.X - _startPos.X, _endPos.Y - _startPos.Y);
            vDistance.Y *= Sengine.ScreenRationReductionMultiplier.Y;
            // Length is the Euclidean distance after Y scaling; for example dX=3 and scaled dY=4
            // give length 5 at the current thickness.
            _outScale = new Vector2((float)Math.Sqrt(Vector2.Dot(vDistance, vDistance)), m_lineThickness);
        }
        #endregion // PRIVATE_DATA_FUNCTIONS

        #region PUBLIC_DRAW_FUNCTIONS
        /// <summary>
        /// Draws a debug line.
        /// </summary>
        /// <param name="_targetSpriteBatch">The target sprite batch to draw with.</param>
        /// <param name="_targetSpriteSheet">The sprite sheet to drawn with.</param>
        /// <param name="_startPos">The start position.</param>
        /// <param name="_endPos">The end position.</param>
        internal static void DrawLine(SpriteBatch _targetSpriteBatch, Texture2D _targetSpriteSheet, Vector2 _startPos, Vector2 _endPos)
        {
            Vector2 outScale;
            float outAngle;
            // Uses the renderer's own colour and opacity, while the world offset version takes
            // them as arguments.
            _PrepareLineObject(_startPos, _endPos, ref m_gameObjForLineRenderer, out outScale, out outAngle);

            _DrawObjectInScreenSpace(
                _targetSpriteBatch,
                _targetSpriteSheet,
                m_gameObjForLineRenderer,
                outScale,
                outAngle,
                m_gameObjForLineRenderer.fAlpha,
                m_gameObjForLineRenderer.GetColour()
                );
        }

        /// <summary>
        /// <para>
        /// Draws a line using 'World Offset'.
        /// Useful for drawing lines on 'UI' or 'World' objects.
        /// </para>
        /// </summary>
        /// <param name="_targetSpriteBatch">The target sprite batch to draw with.</param>
        /// <param name="_targetSpriteSheet">The sprite sheet to drawn with.</param>
        /// <param name="_startPos">The start position.</param>
        /// <param name="_endPos">The end position.</param>
        internal static void DrawLineInWorldOffsetSpace(SpriteBatch _targetSpriteBatch, Texture2D _targetSpriteSheet, Vector2 _startPos, Vector2 _endPos, Color _color, float _alpha)
        {
            Vector2 outScale;
            float outAngle;
            _PrepareLineObject(_startPos, _endPos, ref m_gameObjForLineRenderer, out outScale, out outAngle);

            _DrawObjectInWorldOffsetSpace(
                _targetSpriteBatch,
                _targetSpriteSheet,
                m_gameObjForLineRenderer,
                outScale,
                outAngle,
                _alpha,
                _color
                );
        }

        /// <summary>
        /// Draws a debug point.
        /// </summary>
        /// <param name="_targetSpriteBatch">The target sprite batch to draw with.</param>
        /// <param name="_targetSpriteSheet">The sprite sheet to drawn with.</param>
        /// <param name="_pos">The position.</param>
        internal static void DrawPoint(SpriteBatch _targetSpriteBatch, Texture2D _targetSpriteSheet, Vector2 _pos)
        {
            m_gameObjForPointRenderer.vLocation = _pos;
            m_gameObjForPointRenderer.Draw(_targetSpriteBatch, _targetSpriteSheet);
        }

        /// <summary>
        /// <para>
        /// Draws a point using 'World Offset'.
        /// Useful for drawing points on 'UI' or 'World' objects.
        /// </para>
        /// </summary>
        /// <param name="_targetSpriteBatch">The target sprite batch to draw with.</param>
        /// <param name="_targetSpriteSheet">The sprite sheet to drawn with.</param>
        /// <param name="_pos">The position.</param>
        internal static void DrawPointInWorldOffsetSpace(SpriteBatch _targetSpriteBatch, Texture2D _targetSpriteSheet, Vector2 _pos)
        {
            m_gameObjForPointRenderer.vLocation = _pos;
            m_gameObjForPointRenderer.WorldOffsetDraw(_targetSpriteBatch, _targetSpriteSheet);
        }
        #endregion // PUBLIC_DRAW_FUNCTIONS

        #region PRIVATE_DATA_MEMBERS
        /// <summary>
        /// The default thickness of 2 matches the line renderer's initial scale.
        /// </summary>
        private static float m_lineThickness = 2.0f;
        #endregion // PRIVATE_DATA_MEMBERS
    }
}
