/*
 * Lays out and draws the top of the special frame: a thin strip across the top, two 28-pixel end
 * caps with a stretched middle piece beneath it, the side edges from FrameSides and a heading
 * chosen by the raid-return state. The background fill and the bottom piece are static and built
 * only by the first instance, so every later frame shares them, sized from that first Width.
 * PreDrawFrameTop draws the background at the caller's offset. DrawFrameTop then pins X to 512 and
 * draws the remaining pieces in order, each later piece over the earlier ones.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SEngine;
using FendeMex.GenericUI;
using FendeMex.TownMenu.ReturnFromRaid;
using SEngine.Localization;
namespace FendeMex.TownMenu.MapViewer.SpecialFrame
{
    class FrameTop
    {

        GameObject LeftEnd = null;
        GameObject Middle = null;
        GameObject RightEnd = null;
        Vector2 MiddleVscale;

        /// <summary>
        /// Static and reassigned by every constructor, so the most recently built frame sets the
        /// top strip's scale for all instances.
        /// </summary>
        static Vector2 BonusPieceVscale;
        static Vector2 BottomPiecevScale;

        FrameSides framesides = null;

        HeadingForSpecialFrame hesdingforframe = null;
        internal static Vector2 FrameBGScale;
        /// <summary>
        /// Shared by all instances; created by the first constructor and reused afterwards.
        /// </summary>
        internal static GameObject FrameBG = null;

        GameObject BonusTopPieceToCoverUpLazynessForScrolling = null;
        internal static GameObject BottomPiece = null;

        public float MiddlePieceBottomEdge
        {
            get
            {
                // Y of the middle piece's top plus its scaled height.
                return this.Middle.vLocation.Y + this.MiddleVscale.Y * Middle.DrawRect.Height;
            }
        }

        public float RightPieceRightEdge
        {
            get
            {
                
                // Starts from RightEnd's X, adds half its scaled width, and adds the 512 that
                // DrawFrameTop uses as the frame's horizontal position.
                return this.RightEnd.vLocation.X + ((this.RightEnd.scale * ((RightEnd.DrawRect.Width * 0.5f)) + 512.0f));
            }
        }

        public FrameTop(float Width, RETURNFROMRAID_STATE _returnfromraidstate)
        {
            
            this.LeftEnd = new GameObject();
            this.LeftEnd.DrawRect = new Rectangle(228 , 307, 28, 18);
            this.LeftEnd.scale = SceneData.PixelScale;

            this.RightEnd = new GameObject();
            this.RightEnd.DrawRect = new Rectangle(392, 307, 28, 18);
            this.RightEnd.scale = SceneData.PixelScale;

            this.Middle = new GameObject();
            this.Middle.DrawRect = new Rectangle(257, 307, 134, 18);
            // The middle fills the width between the two 28-wide caps: with Width 600 and scale 3,
            // (600 - 168) / 134 ≈ 3.22.
            this.MiddleVscale = new Vector2((Width - (56 * RightEnd.scale)), RightEnd.scale * Sengine.ScreenRatioUpwardsMultiplier.Y);
            this.MiddleVscale.X /= (Middle.DrawRect.Width);
            this.Middle.SetDrawOriginToCentre();

            // The left cap's origin is its right edge and the right cap's is its left edge, each
            // placed 28 scaled pixels in from the frame edge, so the caps meet the middle piece:
            // with Width 600 and scale 3 they sit at X = -216 and +216.
            this.LeftEnd.DrawOrigin.X = this.LeftEnd.DrawRect.Width;
            this.LeftEnd.vLocation.X = ((Width*0.5f)-(this.LeftEnd.scale * this.LeftEnd.DrawRect.Width)) * -1;
            this.Middle.DrawOrigin.Y = 0;
            this.RightEnd.DrawOrigin.X = 0;
            this.RightEnd.vLocation.X = this.LeftEnd.vLocation.X*-1;

            this.BonusTopPieceToCoverUpLazynessForScrolling = new GameObject();
            this.BonusTopPieceToCoverUpLazynessForScrolling.DrawRect = new Rectangle(239, 320, 170, 5);
            this.BonusTopPieceToCoverUpLazynessForScrolling.SetDrawOriginToCentre();
            this.BonusTopPieceToCoverUpLazynessForScrolling.DrawOrigin.Y = 0;
            FrameTop.BonusPieceVscale.Y = SceneData.PixelScale;
            // The top strip spans the frame width less 22 pixel-scaled units.
            FrameTop.BonusPieceVscale.X = (Width-(22*SceneData.PixelScale)) / (this.BonusTopPieceToCoverUpLazynessForScrolling.DrawRect.Width);
            // Caps and middle are pushed down by the 5-pixel strip height so they sit just below
            // it.
            this.RightEnd.vLocation.Y += this.BonusTopPieceToCoverUpLazynessForScrolling.DrawRect.Height * SceneData.PixelScale;
            this.LeftEnd.vLocation.Y = this.RightEnd.vLocation.Y;
            this.Middle.vLocation.Y = this.RightEnd.vLocation.Y;

            // The sides start below the caps and the strip: 18 + 5 = 23 source pixels.
            this.framesides = new FrameSides(Width, this.RightEnd.DrawRect.Height + this.BonusTopPieceToCoverUpLazynessForScrolling.DrawRect.Height);

            if (BottomPiece == null)
            {
                BottomPiece = new GameObject();
                BottomPiece.DrawRect = new Rectangle(242, 474 , 162, 24);
                BottomPiece.SetDrawOriginToCentre();
                // The origin is at the bottom centre and the piece is placed at the reference
                // screen height, so it sits on the bottom of the screen.
                BottomPiece.DrawOrigin.Y = BottomPiece.DrawRect.Height;
                BottomPiece.scale = SceneData.PixelScale;
                BottomPiecevScale = new Vector2((Width-(30*SceneData.PixelScale)) / (BottomPiece.DrawRect.Width), SceneData.PixelScale);

                BottomPiece.vLocation.Y = Sengine.ReferenceScreenRes.Y;
            }

            if (FrameBG == null)
            {
                FrameBG = new GameObject();
                FrameBG.DrawRect = new Rectangle(246, 464, 1, 1);
                // One source pixel stretched to the frame width less 30 pixel-scaled units and to
                // the full reference screen height, hanging down from its top.
                FrameBGScale = new Vector2(Width - (30 * SceneData.PixelScale), Sengine.ReferenceScreenRes.Y);
                FrameBG.SetDrawOriginToCentre();
                FrameBG.DrawOrigin.Y = 0;
            }

            this.hesdingforframe = new HeadingForSpecialFrame(_returnfromraidstate);


        }


        public void PreDrawFrameTop(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            // Draws only the shared background fill, using the caller's Offset as given, unlike
            // DrawFrameTop, which forces X to 512.
            FrameBG.Draw(pointspritebatch, AssetContainer.UISheet, Offset, FrameBGScale);
        }

        public void DrawFrameTop(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            // Only Y from the caller is kept; X is forced to 512, the same value
            // RightPieceRightEdge adds.
            Offset.X = 512.0f;

            this.framesides.DrawFrameSides(pointspritebatch, Offset);

            this.BonusTopPieceToCoverUpLazynessForScrolling.Draw(pointspritebatch, AssetContainer.UISheet, Offset, FrameTop.BonusPieceVscale);


            this.LeftEnd.Draw(pointspritebatch, AssetContainer.UISheet,Offset);
            this.RightEnd.Draw(pointspritebatch, AssetContainer.UISheet, Offset);


            this.Middle.Draw(pointspritebatch, AssetContainer.UISheet, Offset, this.MiddleVscale);

            FrameTop.BottomPiece.Draw(pointspritebatch, AssetContainer.UISheet, Offset, FrameTop.BottomPiecevScale);
          this.hesdingforframe.DrawHeadingForSpecialFrame(pointspritebatch, Offset);

        }
    }
}
