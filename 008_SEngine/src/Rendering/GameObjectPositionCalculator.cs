using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SEngine
{
    /// <summary>
    /// Works out a GameObject's screen position and scale once in update, so the draw only draws.
    /// Cull checks leave OnScreen false when the object lies wholly off the reference screen.
    /// </summary>
    public class GameObjectPositionCalculator
    {
        public Vector2 DrawPosition;
        public float DrawScale;
        public bool OnScreen;

        /// <summary>
        /// Screen position of an object in the parallax layer ZDepthInverted (1 moves with the world, 0 stays put).
        /// </summary>
        public void UpdateWorldOffsetDistanceDrawPosition(GameObject gameobject, Vector2 Offset, float ZDepthInverted, bool XOnly, bool YOnly, bool CheckCull, bool ScaleByZoom)
        {
            DrawPosition = RenderMath.TranslateWorldOffsetDistanceToScreenSpace(gameobject.vLocation + Offset, ZDepthInverted, XOnly, YOnly);
            DrawScale = gameobject.scale * (ScaleByZoom ? Sengine.WorldOriginandScale.Z : 1);
            SetOnScreen(gameobject, CheckCull);
        }

        /// <summary>
        /// Screen position of an object placed in screen space.
        /// </summary>
        public void SetPositions(GameObject gameobject, Vector2 Offset, bool CheckCull)
        {
            DrawPosition = gameobject.vLocation + Offset;
            DrawScale = gameobject.scale;
            SetOnScreen(gameobject, CheckCull);
        }

        /// <summary>
        /// Screen position of an object in world space, scaled by the camera zoom.
        /// </summary>
        public void UpdateWorldOffsetDrawPositions(GameObject gameobject, Vector2 Offset, float Zoom, bool CheckCull)
        {
            DrawPosition = RenderMath.TranslateWorldSpaceToScreenSpace(gameobject.vLocation + Offset);
            DrawScale = gameobject.scale * Zoom;
            SetOnScreen(gameobject, CheckCull);
        }

        void SetOnScreen(GameObject gameobject, bool CheckCull)
        {
            if (!CheckCull)
            {
                OnScreen = true;
                return;
            }
            float w = gameobject.DrawRect.Width * DrawScale, h = gameobject.DrawRect.Height * DrawScale;
            Vector2 topleft = DrawPosition - gameobject.DrawOrigin * DrawScale;
            OnScreen = topleft.X < Sengine.ReferenceScreenRes.X && topleft.Y < Sengine.ReferenceScreenRes.Y && topleft.X + w > 0 && topleft.Y + h > 0;
        }

        public void PrecalculatedDraw(SpriteBatch spritebatch, Texture2D texture, BObject bobject, Rectangle DrawRect)
        {
            if (!OnScreen)
                return;
            GameObject gameobject = (GameObject)bobject;
            gameobject.Draw(spritebatch, texture, DrawPosition, DrawScale, gameobject.Rotation, true, DrawRect, gameobject.fAlpha, gameobject.GetColour());
        }
    }
}
