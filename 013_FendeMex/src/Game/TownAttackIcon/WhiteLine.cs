/*
 * Thin pixel line that, after ActivateIcon, grows its vertical stretch at 500 per second up to 72
 * and sets IsFullyExtended. After Deactivate it shrinks back at the same rate and clears bActive
 * once the stretch reaches zero. DrawWhiteLine draws only while active, stretching the white pixel
 * vertically by the current value.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.TownMenu;


namespace FendeMex.Game.TownAttackIcon
{
    class WhiteLine : SEngine.GameObject
    {
        float VerticalScale;
        bool Deactivating;
        public bool IsFullyExtended;
        int length;
        public WhiteLine()
        {
            length = 72;
            IsFullyExtended = false;
            
            bActive = false;
            DrawRect = Game1.WHitePixelRect;
            SetDrawOriginToCentre();
            // Origin Y of 1 anchors the stretched pixel near one end, so it grows from
            // ParentPoint.
            DrawOrigin.Y = 1;
            scale = SceneData.PixelScale;
            SetAllColours(1, 0, 0);
        }

      
        public void Deactivate()
        {
            Deactivating = true;
            SetAlpha(true, 1, 1, 0);
        }
        public void ActivateIcon()
        {     
            IsFullyExtended = false;
            Deactivating = false;
            bActive = true;
            VerticalScale = 0;
            SetAlpha(false, 0.3f, 0.6f, 0.6f);
           
        }
       
        public void UpdateWhiteLine(float DeltaTime)
        {
            UpdateColours(DeltaTime);
            if (!Deactivating)
            {
                if (VerticalScale < length)
                {
                    // At 60 fps this adds about 8.3 per frame, reaching 72 in roughly 0.14 s.
                    VerticalScale += DeltaTime * 500;
                    if (VerticalScale > length)
                    {
                        IsFullyExtended = true;
                        // Clamped so the drawn length never exceeds 72.
                        VerticalScale = length;                      
                    }
                   
                }
              
            }
            else
            {
                if (VerticalScale > 0)
                {
                    VerticalScale -= DeltaTime * 500;
                    if (VerticalScale <= 0)
                    {
                        // The stretch may end slightly below 0; ActivateIcon resets it to 0 before
                        // the next growth.
                        bActive = false;
                    }
                }
            }
        }
        public void DrawWhiteLine(SpriteBatch pointspritebatch,Vector2 ParentPoint)
        {     
            if (bActive)
            {
                Draw(pointspritebatch, AssetContainer.SpriteSheet, ParentPoint, new Vector2(scale, VerticalScale));
                
            }
        }
     
      
    }
}
