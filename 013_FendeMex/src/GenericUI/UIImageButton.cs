/*
 * Button that draws one source rectangle of a given texture at PixelScale, centred on its
 * location.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.GenericUI;
using static FendeMex.Icons.IconData;
using static FendeMex.TownMenu.SceneData;

namespace FendeMex.GenericUI
{
    class UIImageButton : UIButton
    {
        Texture2D textureRef;
        
        public UIImageButton(Rectangle drawrect, Texture2D texture)
        {
            scale = PixelScale;
            DrawRect = drawrect;

            textureRef = texture;
            SetDrawOriginToCentre();
        }

        public override void DrawButton(SpriteBatch pointspritebatch, Vector2 offset, float Alpha=1)
        {
            // Alpha is reset on every draw from bActive: 1 when active, 0.25 when not; the alpha
            // argument is not read.
            fAlpha = 1;
            if (!bActive)
                fAlpha = .25f;
            Draw(pointspritebatch, textureRef, offset);
        }
    }
}
