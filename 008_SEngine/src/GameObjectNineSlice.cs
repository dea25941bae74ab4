/*
 * Draws a resizable frame from one sprite-sheet region by splitting it into a 3×3 grid of
 * GameObject pieces. The constructor cuts each piece's source rectangle and sets its draw origin.
 * Each draw call then copies this object's scale and colour into the pieces, puts the corners at
 * the edges of a TotalScale-sized box centred on Offset plus vLocation, and stretches the edges
 * and centre to fill the gaps. In portrait it uses multipliers read from Sengine and anchors the
 * top and bottom edges at their centres.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SEngine
{
    public class GameObjectNineSlice : GameObject
    {
        /// <summary>
        /// MainRect is read as three cells of CornerSizeAndEdgeSize per side, starting at its
        /// top-left; its width and height are not used. CenterPieceSize matters only when it is 1:
        /// the four edge pieces then shrink to a one-pixel strip from the middle of their cells,
        /// and any other value keeps full cells.
        /// </summary>
        public GameObjectNineSlice(Rectangle MainRect, int CornerSizeAndEdgeSize, int CenterPieceSize = -1)
        {
            RectSize = CornerSizeAndEdgeSize;

            pieces = new GameObject[9];
            for (int x = 0; x < pieces.Length; x++)
            {
                pieces[x] = new GameObject();
            }

            // Example: MainRect at (0,0) with size 12 gives TopLeft (0,0,12,12), TopRight
            // (24,0,12,12) and BottomRight (24,24,12,12).
            pieces[(int)NineSlices.TopLeft].DrawRect =      new Rectangle(MainRect.X                                            , MainRect.Y                                            , CornerSizeAndEdgeSize, CornerSizeAndEdgeSize);
            if (CenterPieceSize == 1)
            {
                // With size 12 this is x = 0 + 12 + 6 = 18, a 1×12 column from the middle of the
                // top cell that stretches sideways.
                pieces[(int)NineSlices.Top].DrawRect =    new Rectangle(MainRect.X + CornerSizeAndEdgeSize + CornerSizeAndEdgeSize / 2      , MainRect.Y                                            , 1                    , CornerSizeAndEdgeSize);

            }
            else
            {
                pieces[(int)NineSlices.Top].DrawRect =    new Rectangle(MainRect.X + CornerSizeAndEdgeSize                                    , MainRect.Y                                            , CornerSizeAndEdgeSize, CornerSizeAndEdgeSize);

            }
            pieces[(int)NineSlices.TopRight].DrawRect =     new Rectangle(MainRect.X + CornerSizeAndEdgeSize * 2                                , MainRect.Y                                            , CornerSizeAndEdgeSize, CornerSizeAndEdgeSize);

            if (CenterPieceSize == 1)
            {
                // The side edges become one-pixel-tall rows taken from the middle of the edge cell,
                // as the top and bottom edges are, so they stretch without smearing the corner art.
                pieces[(int)NineSlices.Left].DrawRect =   new Rectangle(MainRect.X                                                            , MainRect.Y + CornerSizeAndEdgeSize + CornerSizeAndEdgeSize / 2, CornerSizeAndEdgeSize, CenterPieceSize);
            }
            else
            {
                pieces[(int)NineSlices.Left].DrawRect =   new Rectangle(MainRect.X                                                            , MainRect.Y + CornerSizeAndEdgeSize               , CornerSizeAndEdgeSize, CornerSizeAndEdgeSize);

            }
            pieces[(int)NineSlices.Center].DrawRect = new Rectangle(MainRect.X + CornerSizeAndEdgeSize                                    , MainRect.Y + CornerSizeAndEdgeSize               , CornerSizeAndEdgeSize, CornerSizeAndEdgeSize);
            if (CenterPieceSize == 1)
            {
                pieces[(int)NineSlices.Right].DrawRect =  new Rectangle(MainRect.X + CornerSizeAndEdgeSize * 2                                , MainRect.Y + CornerSizeAndEdgeSize + CornerSizeAndEdgeSize / 2, CornerSizeAndEdgeSize, CenterPieceSize);
            }
            else
            {
                pieces[(int)NineSlices.Right].DrawRect =  new Rectangle(MainRect.X + CornerSizeAndEdgeSize * 2                                , MainRect.Y + CornerSizeAndEdgeSize               , CornerSizeAndEdgeSize, CornerSizeAndEdgeSize);

            }
            pieces[(int)NineSlices.BottomLeft].DrawRect =   new Rectangle(MainRect.X                                                            , MainRect.Y + CornerSizeAndEdgeSize * 2           , CornerSizeAndEdgeSize, CornerSizeAndEdgeSize);
            if (CenterPieceSize == 1)
            {
                pieces[(int)NineSlices.BottomMiddle].DrawRect = new Rectangle(MainRect.X + CornerSizeAndEdgeSize + CornerSizeAndEdgeSize / 2      , MainRect.Y + CornerSizeAndEdgeSize * 2           , 1, CornerSizeAndEdgeSize);
            }
            else
            {
                pieces[(int)NineSlices.BottomMiddle].DrawRect = new Rectangle(MainRect.X + CornerSizeAndEdgeSize                                    , MainRect.Y + CornerSizeAndEdgeSize * 2           , CornerSizeAndEdgeSize, CornerSizeAndEdgeSize);
            }
            pieces[(int)NineSlices.BotttomRight].DrawRect =  new Rectangle(MainRect.X + CornerSizeAndEdgeSize * 2                                , MainRect.Y + CornerSizeAndEdgeSize * 2           , CornerSizeAndEdgeSize, CornerSizeAndEdgeSize);

            // The right-side and bottom pieces are anchored at the corner that touches the frame's
            // edge, so the draw method can place them at the frame's own edges and corners.
            pieces[(int)NineSlices.TopRight].SetDrawOriginToPoint(DrawOriginPosition.TopRight);
            pieces[(int)NineSlices.Right].SetDrawOriginToPoint(DrawOriginPosition.TopRight);
            pieces[(int)NineSlices.BottomLeft].SetDrawOriginToPoint(DrawOriginPosition.BottomLeft);
            pieces[(int)NineSlices.BottomMiddle].SetDrawOriginToPoint(DrawOriginPosition.BottomLeft);
            pieces[(int)NineSlices.BotttomRight].SetDrawOriginToPoint(DrawOriginPosition.BottomRight);

            pieces[(int)NineSlices.Center].SetDrawOriginToCentre();
        }

        /// <summary>
        /// Indexed by the integer value of NineSlices, so each member used here must map into 0–8.
        /// </summary>
        private GameObject[] pieces;

        float RectSize;

        /// <summary>
        /// Replaces one piece's source rectangle after construction and keeps its origin. The Top
        /// width and Left height feed the stretch factors, while the centre still divides by
        /// RectSize.
        /// </summary>
        public void OverrideRectangle(NineSlices sliceType, Rectangle rectangle)
        {
            pieces[(int)sliceType].DrawRect = rectangle;
        }

        /// <summary>
        /// Draw a Gameobject Nineslice 
        /// </summary>
        public void DrawGameObjectNineSlice(SpriteBatch spritebatch, Texture2D SpriteSheet, Vector2 Offset, Vector2 TotalScale)
        {
            Offset = Offset + vLocation;
           
                // In portrait every piece's base scale is multiplied by
                // Sengine.BaseUpwardsDifferentialBetweenRotations; in landscape it stays 1.
                float scaleMultiplier = 1f;
                if (!Orientation.IsLandscape)
                {
                    scaleMultiplier = Sengine.BaseUpwardsDifferentialBetweenRotations;
                }

            // Runs on every draw, so scale or colour changes to this object show up on the pieces
            // in the next frame.
            for (int x = 0; x < pieces.Length; x++)
            {
                pieces[x].scale = scale * scaleMultiplier;
                pieces[x].fRed = fRed;
                pieces[x].fBlue = fBlue;
                pieces[x].fGreen = fGreen;
                pieces[x].fAlpha = fAlpha;

            }

            //Center piece scaling
            float Centre_YScale = Sengine.ScreenRatioUpwardsMultiplier.Y;
            float Centre_Top_BottomYScale = 1;
            float Centre_XScale     = 1;


            // Drawn corner size: the TopLeft source width times scale, so 12 × 1.5 = 18. It uses
            // scale alone, without scaleMultiplier.
            float PHeight = scale * pieces[(int)NineSlices.TopLeft].DrawRect.Width;

            // Horizontal stretch that makes the top and bottom edges span the gap between the
            // corners. TotalScale.X 200, PHeight 12 and a one-pixel Top give (200 − 24) / 1 = 176;
            // a 12-pixel Top gives 176 / 12 ≈ 14.7.
            float Broad_XScale= ((TotalScale.X - PHeight * 2) / pieces[(int)NineSlices.Top].DrawRect.Width);
            


            if (!Orientation.IsLandscape) // Flip the scale multipliers
            {
                Centre_YScale = Sengine.Portrait_ScreenRationReductionMultiplier.Y; //<1
                Centre_Top_BottomYScale = Sengine.Portrait_ScreenRatioUpwardsMultiplier.Y; //>1
                Broad_XScale = pieces[(int)NineSlices.Top].DrawRect.Width;
                // In portrait the corner width that is subtracted is first scaled by the landscape
                // Y ratio and the portrait width reduction multiplier.
                Broad_XScale = ((TotalScale.X - PHeight *
                (Sengine.ScreenRatioUpwardsMultiplier.Y) * 2 * Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant) / Broad_XScale );
            }

            //TOP CENTER //
            pieces[(int)NineSlices.TopLeft].Draw(spritebatch, SpriteSheet, Offset + -0.5f * TotalScale);
            if (!Orientation.IsLandscape)
            {
                // The draw origin is changed every frame in portrait mode; the landscape branch
                // sets its own back, so a rotation does not carry this centred origin over.
                pieces[(int)NineSlices.Top].SetDrawOriginToPoint(DrawOriginPosition.CentreTop);
                    pieces[(int)NineSlices.Top].Draw(spritebatch, SpriteSheet, Offset + new Vector2(0, TotalScale.Y*-0.5f),
                    new Vector2(Broad_XScale, scale * Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant));
               
            }
            else
            {
                // Landscape restores a TopLeft origin and starts the edge one corner width to the
                // right of the frame's left side.
                pieces[(int)NineSlices.Top].SetDrawOriginToPoint(DrawOriginPosition.TopLeft);
                pieces[(int)NineSlices.Top].Draw(spritebatch, SpriteSheet, Offset + (-0.5f * TotalScale + new Vector2(PHeight, 0)),
                           new Vector2(Broad_XScale, scale * Centre_YScale));

            }
            pieces[(int)NineSlices.TopRight].Draw(spritebatch, SpriteSheet, Offset + 0.5f * TotalScale * new Vector2(1f, -1f));

            //MID CENTER//
            float TargetY = -0.5f * TotalScale.Y + (PHeight * Centre_YScale);
            // For non-zero values the two Centre_YScale factors cancel, leaving the height between
            // the corners over the cell size: TotalScale.Y 100, PHeight 12, ratio 1 and RectSize
            // 12 give 76 / 12 ≈ 6.33.
            float Broad_YScale = ((TotalScale.Y - PHeight * 2f * Centre_YScale) / (RectSize*Centre_YScale))* Centre_YScale;
            // If the corners fill or exceed the height, the result is zero or negative and the
            // sides and centre are not drawn.
            if (Broad_YScale > 0)
            {
                // The same remaining height divided by the Left source height, so a one-pixel
                // strip gets 76 and a full 12-pixel cell gets about 6.33.
                float yScale = ((TotalScale.Y - PHeight * 2f * Centre_YScale) / (pieces[(int)NineSlices.Left].DrawRect.Height*Centre_YScale)) * Centre_YScale;
                // Both sides start at TargetY, just below the top corners. Right's TopRight origin
                // makes it hang inward from the frame's right edge.
                pieces[(int)NineSlices.Left].Draw(spritebatch, SpriteSheet, new Vector2(-0.5f * TotalScale.X, TargetY) + Offset, new Vector2(scale * scaleMultiplier, yScale));
                pieces[(int)NineSlices.Center].Draw(spritebatch, SpriteSheet, Offset, new Vector2((TotalScale.X - PHeight * 2f) / RectSize, Broad_YScale));
                pieces[(int)NineSlices.Right].Draw(spritebatch, SpriteSheet, new Vector2(0.5f * TotalScale.X, TargetY) + Offset, new Vector2(scale * scaleMultiplier, yScale));
            }

            //BOTTOM CENTER//
            if (!Orientation.IsLandscape)
            {
                pieces[(int)NineSlices.BottomMiddle].SetDrawOriginToPoint(DrawOriginPosition.CentreBottom);
                pieces[(int)NineSlices.BottomMiddle].Draw(spritebatch, SpriteSheet, Offset + new Vector2(0, TotalScale.Y * 0.5f),
                    new Vector2(Broad_XScale, scale * Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant));

            }
            else
            {
                // Landscape anchors at BottomLeft and shifts right by one corner width, as the top
                // edge does; the y scale uses the landscape ratio directly.
                pieces[(int)NineSlices.BottomMiddle].SetDrawOriginToPoint(DrawOriginPosition.BottomLeft);
                pieces[(int)NineSlices.BottomMiddle].Draw(spritebatch, SpriteSheet, 0.5f * TotalScale * new Vector2(-1f, 1f) + Offset + new Vector2(PHeight, 0),
                    new Vector2(Broad_XScale, scale * Sengine.ScreenRatioUpwardsMultiplier.Y));
            }
            // The bottom corners are placed at ±½X and +½Y from Offset, using the origins set in
            // the constructor.
            pieces[(int)NineSlices.BottomLeft].Draw(spritebatch, SpriteSheet, 0.5f * TotalScale * new Vector2(-1, 1) + Offset);
            
            pieces[(int)NineSlices.BotttomRight].Draw(spritebatch, SpriteSheet, 0.5f * TotalScale * new Vector2(1, 1) + Offset);

        }
    }
}
