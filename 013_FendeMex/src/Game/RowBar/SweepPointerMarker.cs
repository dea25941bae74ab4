/*
 * Draws the pointer marker that rides the row bar: an animated six-frame sprite plus a blue bar,
 * both faded by the marker's alpha. SweepPointerManager fades it in on a new bar and out on a
 * reset, and passes its position and direction on each draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Particles;
using FendeMex.Game.RowBar.SweepPointer;
using FendeMex.TownMenu;

namespace FendeMex.Game.RowBar
{
    class SweepPointerMarker:AnimatedGameObject
    {


        Vector2 vScale;
      
        BlueBar bluebar;
        public SweepPointerMarker(float Ypos)
        {
            DrawRect = new Rectangle(270, 288, 8, 18);
            vScale = new Vector2(SceneData.PixelScale, SceneData.PixelScale);
            base.SetUpAnimation(DrawRect, 6, true, 0.1f, 0.1f, Game1.Rnd, false, 0);
            // A vertical-centre origin makes the sprite sit centred on the Y set below.
            DrawOrigin.Y = DrawRect.Height * 0.5f;
            vLocation.Y = Ypos + 13f;
            bluebar = new BlueBar();

        }

        public void SetUpNewBar()
        {
            SetAlpha(true, 0.1f, 0.0f, 1.0f);
        }

        public void Resetbar()
        {
            SetAlpha(true, 0.2f, 1.0f, 0.0f);
        }

        public void UpdateSweepPointerMarker(float DeltaTime)
        {
            bluebar.UpdateBlueBar(DeltaTime);
            UpdateAnimation(DeltaTime);
            UpdateColours(DeltaTime);
        }

        public void DrawSweepPointer(SpriteBatch pointspritebatch, Vector2 OffsetIncludingDistanceAlongBar, float XpositionOfBar, int SweepDirection)
        {
            bluebar.drawBlueBar(pointspritebatch, XpositionOfBar, OffsetIncludingDistanceAlongBar+vLocation, fAlpha);
            // A negative sweep direction mirrors the sprite horizontally, and the vertical scale
            // follows alpha, so the marker shrinks in height as it fades.
            Draw(pointspritebatch, AssetContainer.UISheet, OffsetIncludingDistanceAlongBar, new Vector2(vScale.X * SweepDirection, vScale.Y * fAlpha));
        }
    }
}
