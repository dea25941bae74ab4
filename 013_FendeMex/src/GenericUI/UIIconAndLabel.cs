/*
 * Draws a text-field background from the UI sheet, an optional icon at the field's left end and a
 * label string over the field. The frame box reads Width to lay several of these side by side.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using static FendeMex.Icons.IconData;
using static FendeMex.PremiumCurrency.Layout.CommonData;
using static FendeMex.TownMenu.SceneData;

namespace FendeMex.GenericUI
{
    class UIIconAndLabel : GameObject
    {
        Vector2 LABEL_OFFSET;
        SPRITE iconType;
        Rectangle TEXTFIELD_RECT = new Rectangle(100, 176, 43, 13);

        public string label = "00";
        GameObject icon = null;
        public UIIconAndLabel(SPRITE _iconType)
        {
            
            iconType = _iconType;
            LABEL_OFFSET = new Vector2(38, 2 );

            scale = PixelScale;
            LABEL_OFFSET *= scale;
            // SPRITE.NONE leaves icon null, so drawing then shows only the field and the label.
            if (iconType != SPRITE.NONE)
            {
                icon = new GameObject();
                icon.DrawRect = GetRectange(iconType);
                icon.SetDrawOriginToCentre();
                icon.scale = scale;
            }
        }

        public float Width { get { return TEXTFIELD_RECT.Width * scale; } }
        public void DrawIconAndLabel(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            Draw(pointspritebatch, AssetContainer.UISheet, vLocation + Offset, new Vector2(scale, scale), 0, TEXTFIELD_RECT, 1f, Color.White);
            if (icon != null)
            {
                // The icon centre sits 3 source pixels in from the field's left edge plus half the
                // icon width, and at half the field height, all times scale.
                icon.Draw(pointspritebatch, GetTexture(iconType), vLocation + Offset + new Vector2((3+icon.DrawRect.Width/2f)*scale, TEXTFIELD_RECT.Height/2f*scale));
            }
            SpringFont font = FrameTextFont;
            // LABEL_OFFSET was already multiplied by scale in the constructor, and here it is also
            // multiplied by Sengine.ScreenRationReductionMultiplier.
            TextFunctions.DrawTextWithDropShadow(label, scale, vLocation+ LABEL_OFFSET*Sengine.ScreenRationReductionMultiplier + Offset, FrameTextColor, 1f, font, pointspritebatch, false, true);

        }
    }
}
