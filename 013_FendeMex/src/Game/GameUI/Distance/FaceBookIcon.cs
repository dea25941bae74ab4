/*
 * Draws an icon from the UI sprite sheet, centred on its origin. It uses a 25x25 region by
 * default, or a 32x32 region when the big version is asked for.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace FendeMex.Game.GameUI.Distance
{
    class FaceBookIcon : SEngine.GameObject
    {
        public FaceBookIcon(bool IsBig=false)
        {
            DrawRect = new Rectangle(102,124,25,25);
          
            if(IsBig)
                DrawRect = new Rectangle(563, 68, 32, 32);
            // Called after DrawRect is final, so the centre matches the chosen size.
            SetDrawOriginToCentre();
        }
        public void DrawFacebookIcon(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            Draw(pointspritebatch, AssetContainer.UISheet, Offset);
        }
    }
}
