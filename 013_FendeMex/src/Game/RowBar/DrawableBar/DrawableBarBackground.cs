/*
 * Draws the bar's frame sprite and publishes its centre, size and scale in static fields. In land
 * battles a 6-pixel end slice of the same sprite is also drawn, mirrored. DoMiss starts a colour
 * change that the update call advances.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Game.RowBar.Balancing;
using SEngine;
using FendeMex.GenericUI;

namespace FendeMex.Game.RowBar.DrawableBar
{
    class DrawableBarBackground : GameObject
    {
        /// <summary>
        /// Static, so these hold the values of the most recently constructed instance.
        /// </summary>
        static internal Vector2 BarCentre;
        static internal int BarWidth;
        static internal int BarHeight;
        static internal float BarScale;


        /// <summary>
        /// Shared by all instances and created once; each constructor refreshes its position.
        /// </summary>
        static GameObject FlipPiece;
        public DrawableBarBackground()
        {
            DrawRect = new Rectangle(0, 324, 205, 28);
            SetDrawOriginToCentre();
            scale = TownMenu.SceneData.PixelScale;
            vLocation.Y +=  13;
            DrawOrigin.X = 0;
            BarCentre = new Vector2(512, vLocation.Y );
            BarWidth = DrawRect.Width;
            BarHeight = DrawRect.Height;
            BarScale = scale;
            if (FlipPiece == null)
            {
                FlipPiece = new GameObject();
                FlipPiece.DrawRect = new Rectangle(DrawRect.X, DrawRect.Y, 6, DrawRect.Height);
            }
            FlipPiece.scale = scale;
            FlipPiece.vLocation = vLocation;
            FlipPiece.vLocation.X += scale * DrawRect.Width;
            FlipPiece.SetDrawOriginToCentre();
            FlipPiece.DrawOrigin.X = 0;
        }
        public void SetZone(float StartPoint)
        {
           
            // Starts the frame 5 scaled units left of the zone start, so the frame begins slightly
            // before the zone.
            vLocation.X = StartPoint-5*scale;
        }
        public void DoMiss()
        {
            SetColours(false, 0.3f, 1,0, 0, 1f, 1, 1);
        }
        public void UpdateDrawableBarBackground(float DeltaTime)
        {
            UpdateColours(DeltaTime);

        }
        public void DrawDrawableBarBackground(SpriteBatch pointspritebatch, Vector2 Offset,bool IsLandBattle)
        {
            if (IsLandBattle==true)
                FlipPiece.Draw(pointspritebatch, AssetContainer.UISheet,Offset,new Vector2(-scale,scale));
            Draw(pointspritebatch, AssetContainer.UISheet, Offset,new Vector2(scale,scale));
        }

    }
}
