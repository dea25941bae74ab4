/*
 * Button that draws a fixed frame from the UI sheet and, on top of it, a caller-supplied icon
 * rectangle from a given texture, both placed at the button's vLocation.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.GenericUI;
using static FendeMex.TownMenu.SceneData;

namespace FendeMex.GenericUI
{
    class UIIconButton : UIButton
    {
        GameObject buttonFrame;
        GameObject icon;

        Texture2D texture;

        public Vector2 scaleVec;

        public UIIconButton(Rectangle itemDrawRect, Texture2D _texture)
        {
            buttonFrame = new GameObject();
            buttonFrame.DrawRect = new Rectangle(271, 24, 45, 18);
            buttonFrame.SetDrawOriginToCentre();
            buttonFrame.scale = scale;
            DrawRect = buttonFrame.DrawRect;

            icon = new GameObject();
            icon.DrawRect = itemDrawRect;
            icon.SetDrawOriginToCentre();
            icon.scale = scale;
            texture = _texture;

            // Taken from scale at construction, with the vertical axis stretched by the
            // screen-ratio multiplier.
            scaleVec = new Vector2(scale, scale* Sengine.ScreenRatioUpwardsMultiplier.Y);
        }

        public override void DrawButton(SpriteBatch pointspritebatch, Vector2 offset, float ALpha=1)
        {
            buttonFrame.vLocation = vLocation;
            
            // The frame's scale is scaleVec times scale/PixelScale, so changing scale after
            // construction resizes the frame relative to PixelScale.
            buttonFrame.Draw(pointspritebatch, AssetContainer.UISheet, offset,scaleVec* (scale/PixelScale));
            
            icon.scale = scale;
            icon.vLocation = vLocation;
            icon.Draw(pointspritebatch, texture, offset);
        }
    }
}
