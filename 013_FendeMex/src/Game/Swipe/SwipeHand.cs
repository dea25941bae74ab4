/*
 * Guide hand sprite that fades in and out. Show and Hide restart the alpha lerper with opposite
 * endpoints, and Show also starts a ShowDelay countdown. UpdateHand advances the lerper only once
 * that countdown reaches zero, then copies the lerped value into both the current and target
 * alpha.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.Game.Swipe
{
    class SwipeHand:SEngine.GameObject
    {
        public static float ShowDelay = 0.25f;
       
        SEngine.LerpHandler_Float oAlphaLerper = new SEngine.LerpHandler_Float();
        float fDelayElapsed = 0;
        public SwipeHand()
        {           
            DrawRect = SwipeData.GetRectange(SwipeData.SPRITE.HAND);
            DrawOrigin = new Vector2(5, 0);

            scale = 5.0f;
        }

        public void SetLocation(float X , float Y)
        {
            vLocation.X = X;
            vLocation.Y = Y;
          
        }

        public void Show()
        {
            oAlphaLerper.SetLerp(false, 0, 1, 1, false);
            // Hide sets the countdown to 0, so fading out starts at once.
            fDelayElapsed = ShowDelay;
        }
        public void Hide()
        {
            oAlphaLerper.SetLerp(false, 1, 0, 1, false);
            fDelayElapsed = 0;
        }
       
        public void UpdateHand(float DeltaTime)
        {
            fDelayElapsed -= DeltaTime;
            if(fDelayElapsed <= 0)
                oAlphaLerper.UpdateLerpHandler(DeltaTime);
           

            fAlpha = fTargetAlpha = oAlphaLerper.Value;
        }

        public void DrawHand(SpriteBatch pointspritebatch)
        {
           
            Draw(pointspritebatch, SwipeData.GetTexture(SwipeData.SPRITE.HAND));
        }
    }
}
