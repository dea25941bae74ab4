/*
 * Marker sprite that uses the PEDAL image with a centred origin and a fixed 2.5 scale; SwipeBar
 * moves it by setting vLocation before calling DrawLine.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.Game.Swipe
{
    class SwipeLine : SEngine.GameObject
    {
        Vector2 vScale = new Vector2(2.5f,2.5f);
        public SwipeLine()
        {
            
            DrawRect = SwipeData.GetRectange(SwipeData.SPRITE.PEDAL);
           
           SetDrawOriginToCentre();
            
        }

        public void DrawLine(SpriteBatch pointspritebatch)
        {
            Draw(pointspritebatch, SwipeData.GetTexture(SwipeData.SPRITE.PEDAL), Vector2.Zero,vScale);
        }
    }
}
