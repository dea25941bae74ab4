/*
 * Draws a wave's translucent teal background as a white pixel stretched over the wave's height,
 * with thin strips at its top and bottom edges, all centred at x 512.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.TownMenu.MapViewer.SpecialFrame;


namespace FendeMex.TownMenu.MapViewer.Waves
{
    class WaveFrame : GameObject
    {
        Vector2 vScale;

        GameObject TopPiece;
        GameObject BottomPiece;
        Vector2 PieceScale;

        public WaveFrame(float WaveHeight)
        {
            DrawRect = Game1.WHitePixelRect;
            vScale = new Vector2(100, WaveHeight);
            DrawOrigin.Y = 0;

            vLocation.X = 512f;
            // The source cell is one pixel wide, so an origin of 0.5 centres the stretched pixel
            // on x 512, and the Y origin of 0 starts the band at the wave's top.
            DrawOrigin.X = 0.5F;


            vScale.X = FrameTop.FrameBGScale.X;

            TopPiece = new GameObject();
            TopPiece.DrawRect = new Rectangle(469, 186, 1, 2);
            TopPiece.SetDrawOriginToCentre();
            TopPiece.vLocation.X = 512f;


            BottomPiece = new GameObject();
            BottomPiece.DrawRect = new Rectangle(469, 186, 1, 2);
            BottomPiece.SetDrawOriginToCentre();
            BottomPiece.vLocation.Y = WaveHeight;
            BottomPiece.vLocation.X = 512f;


            float Shade = 0.8f;
            // The 0.8 shade darkens 27, 87, 93 to about 0.085, 0.27, 0.29 on the 0 to 1 scale.
            SetAllColours((27f * Shade) / 255f, (87f*Shade) / 255f, (93*Shade) / 255f);
            SetAlpha(false, 0, 0.3f, 0.3f);

            PieceScale = new Vector2(vScale.X, SceneData.PixelScale);
        }

        public void DrawWaveFrame(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            // The horizontal offset is discarded, so the frame stays at x 512 even when the caller
            // passes a sideways offset.
            Offset.X = 0;
            Draw(pointspritebatch, AssetContainer.SpriteSheet, Offset, vScale);

            TopPiece.Draw(pointspritebatch, AssetContainer.UISheet, Offset, PieceScale);
            BottomPiece.Draw(pointspritebatch, AssetContainer.UISheet, Offset, PieceScale);

        }
    }
}
