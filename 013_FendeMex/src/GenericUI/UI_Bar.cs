/*
 * Draws a pixel-art progress bar from one white-pixel rectangle stretched into five pieces: an
 * outer frame, an inner frame one art pixel smaller on each side, a highlight strip, a lowlight
 * strip and the main fill. The constructor lays out the pieces around the bar centre with their
 * origins at the edge the fill grows from. SetFullness turns a fraction into stretched lengths.
 * Vertical bars reuse these horizontal lengths by swapping X and Y at draw time, after the
 * constructor has rotated each fill piece's location and origin. SetUpColours sets the colours;
 * FadeOut affects only the two frame pieces and is advanced by UpdateColoursForBar.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace FendeMex.GenericUI
{
    class UI_Bar : GameObject
    {
        /// <summary>
        /// The outer frame is full size. The inner frame is drawn over it two art pixels smaller in
        /// each dimension, which leaves a one-pixel border.
        /// </summary>
        readonly GameObject FrameOuter, FrameInner;
        readonly Vector2 vscaleInner, vScaleOuter;
        public GameObject BarContents;
        GameObject BarContentsTopHighLight, BarContentsBottomLowlight;
        /// <summary>
        /// Stretch sizes in screen units for the three fill pieces. SetFullness sets X; the
        /// constructor sets Y.
        /// </summary>
        Vector2 BarContentsVScale;
        Vector2 BarContentsTopHighLightScale;
        Vector2 BarContentsBottomLowlightScale;

        /// <summary>
        /// Set by SetFullness. WillDrawContents gates the main fill in DrawUI_Bar.
        /// </summary>
        bool WillDrawContents, WillDrawRight;
        readonly Vector2 BarContentsBaseLowLightScaleOffset;
        public bool Vertical, IsReveresed;
        
        bool UpdateColours;

        /// <summary>
        /// PixelSize is the on-screen size of one art pixel. SizeInPixels is length by thickness in
        /// art pixels, even for vertical bars, because those swap axes at draw time.
        /// </summary>
        public UI_Bar(float PixelSize, Vector2 SizeInPixels, Rectangle WhitePixelRect, Vector2 LocationOfCenterOfBar, bool IsVertical = false, bool FillsInReverse = false)
        {
            UpdateColours = false;
            IsReveresed = FillsInReverse;
            Vertical = IsVertical;
            vLocation = LocationOfCenterOfBar;
            scale = PixelSize;
            SetFrame(ref FrameOuter, LocationOfCenterOfBar, WhitePixelRect); SetFrame(ref FrameInner, LocationOfCenterOfBar, WhitePixelRect);
            
            // Example: PixelSize 3 with a size of 40 by 6 gives an outer scale of 120 by 18 and an
            // inner scale of 114 by 12.
            vscaleInner = new Vector2(SizeInPixels.X - 2, SizeInPixels.Y - 2) * PixelSize;
            vScaleOuter = SizeInPixels * PixelSize;

            SetFrame(ref BarContents, LocationOfCenterOfBar, WhitePixelRect);
            // Origin X 1 anchors the fill at its right end, so it grows leftward from the inner
            // right edge. Origin X 0 grows rightward from the inner left edge.
            if (FillsInReverse)
            {
                BarContents.DrawOrigin.X = 1;
                BarContents.vLocation.X = (SizeInPixels.X - 2) * PixelSize * 0.5f;
            }
            else
            {
                BarContents.DrawOrigin.X = 0;
                // In the example this is -57, the inner frame's left edge relative to the bar
                // centre.
                BarContents.vLocation.X = -((SizeInPixels.X - 2) * PixelSize * 0.5f);
            }
            BarContentsVScale.Y = (SizeInPixels.Y - 2) * PixelSize;
            

            SetFrame(ref BarContentsTopHighLight, LocationOfCenterOfBar, WhitePixelRect);
            if (FillsInReverse)
            {
                BarContentsTopHighLight.DrawOrigin.X = 1;
                // The highlight and lowlight start at the outer edge (±60 in the example), one art
                // pixel further out than the main fill.
                BarContentsTopHighLight.vLocation.X = SizeInPixels.X * PixelSize * 0.5f;
            }
            else
            { 
                BarContentsTopHighLight.DrawOrigin.X = 0;
                BarContentsTopHighLight.vLocation.X =  -(SizeInPixels.X * PixelSize * 0.5f);
            }
            // The highlight uses the full outer height and is drawn first, with the lowlight and
            // main fill drawn over it.
            BarContentsTopHighLightScale.Y = (SizeInPixels.Y) * PixelSize;

            // Applied at draw time to move the lowlight half an art pixel up.
            BarContentsBaseLowLightScaleOffset = new Vector2(0, PixelSize * -0.5f);
            SetFrame(ref BarContentsBottomLowlight, LocationOfCenterOfBar, WhitePixelRect);
            if (FillsInReverse)
            {
                BarContentsBottomLowlight.DrawOrigin.X = 1;
                BarContentsBottomLowlight.vLocation.X = SizeInPixels.X * PixelSize * 0.5f;
            }
            else
            {
                BarContentsBottomLowlight.DrawOrigin.X = 0;
                BarContentsBottomLowlight.vLocation.X = -(SizeInPixels.X * PixelSize * 0.5f);
            }
            if(IsVertical == false)
                BarContentsBottomLowlight.vLocation.Y = BarContentsBottomLowlight.vLocation.Y + PixelSize; //INFO: if horizontal, the bottom offset needs a one pixel shift
            // The lowlight is one art pixel shorter than the bar. In the example it is 15 tall,
            // placed 3 below the centre and drawn 1.5 higher.
            BarContentsBottomLowlightScale.Y = (SizeInPixels.Y - 1) * PixelSize;

            // Horizontal / vertical alteration
            if (IsVertical)
            {
                BarContentsBottomLowlight.vLocation = new Vector2(BarContentsBottomLowlight.vLocation.Y, -BarContentsBottomLowlight.vLocation.X);
                // An extra half-pixel nudge on both axes for the vertical lowlight, on top of the
                // half-pixel draw offset that every bar applies.
                BarContentsBottomLowlight.vLocation.X += PixelSize * 0.5f;
                BarContentsBottomLowlight.vLocation.Y += PixelSize * 0.5f;
                BarContentsBottomLowlight.DrawOrigin = new Vector2(BarContentsBottomLowlight.DrawOrigin.Y, 1 - BarContentsBottomLowlight.DrawOrigin.X);

                BarContentsTopHighLight.vLocation = new Vector2(BarContentsTopHighLight.vLocation.Y, -BarContentsTopHighLight.vLocation.X);
                BarContentsTopHighLight.DrawOrigin = new Vector2(BarContentsTopHighLight.DrawOrigin.Y, 1 - BarContentsTopHighLight.DrawOrigin.X);

                BarContents.vLocation = new Vector2(BarContents.vLocation.Y, -BarContents.vLocation.X);
                BarContents.DrawOrigin = new Vector2(BarContents.DrawOrigin.Y, 1 - BarContents.DrawOrigin.X);
                
            }
            // Starts empty so the stretch lengths are defined before the first draw.
            SetFullness(0f);

        }


        /// <summary>
        /// Starts an alpha change on the two frame pieces only. It progresses only through
        /// UpdateColoursForBar, which does nothing until this has been called.
        /// </summary>
        public void FadeOut(float TimeToFadeOut, bool BGOnly = true)
        {
            UpdateColours = true;

            FrameOuter.SetAlpha(true, TimeToFadeOut, 1, 0);
            FrameInner.SetAlpha(true, TimeToFadeOut, 1, 0);
        }

        public void UpdateColoursForBar(float DeltaTime)
        {
            if (UpdateColours)
            {
                FrameOuter.UpdateColours(DeltaTime);
                FrameInner.UpdateColours(DeltaTime);
            }
        }

        public void SetUpColours(Vector3 _FrameOuter, Vector3 _FrameInner, Vector3 BarContent, Vector3 BarHighlight, Vector3 BarLowlight)
        {
            FrameOuter.SetAllColours(_FrameOuter.X, _FrameOuter.Y, _FrameOuter.Z);
            FrameInner.SetAllColours(_FrameInner.X, _FrameInner.Y, _FrameInner.Z);
            BarContents.SetAllColours(BarContent.X, BarContent.Y, BarContent.Z);
            BarContentsBottomLowlight.SetAllColours(BarLowlight.X, BarLowlight.Y, BarLowlight.Z);
            BarContentsTopHighLight.SetAllColours(BarHighlight.X, BarHighlight.Y, BarHighlight.Z);
        }


        void SetFrame(ref GameObject framepiece, Vector2 Position, Rectangle WhitePixelRect)
        {
            framepiece = new GameObject();
            framepiece.DrawRect = WhitePixelRect;
            framepiece.SetDrawOriginToCentre();
        }

        public float Fullness;

        /// <summary>
        /// Only values above 1 are clamped. A negative fraction gives a negative length, and
        /// DrawUI_Bar then skips the fill because Fullness is not above zero.
        /// </summary>
        public void SetFullness(float PercentageFull_ZeroToOne, bool SnapToPixelSize = true)
        {
            if(PercentageFull_ZeroToOne > 1f)
            {
                PercentageFull_ZeroToOne = 1f;
            }
            Fullness = PercentageFull_ZeroToOne;

            // Filled length in screen units, measured against the outer width. For example, 0.5 of
            // 120 gives 60.
            float newX = vScaleOuter.X * Fullness; // this is almost the scale

            WillDrawRight = false;
            WillDrawContents = false;
            // in between state
            if(newX > scale)
            {
                BarContentsBottomLowlightScale.X = scale; // make the empty space of the bottom lit half, size 1 pixel
                BarContentsTopHighLightScale.X = newX;
            }
            else
            {
                BarContentsBottomLowlightScale.X = newX;
                BarContentsTopHighLightScale.X = newX;
                WillDrawRight = false;
                WillDrawContents = false;
            }

            // Past two art pixels the main fill is also drawn. Example with scale 3 and length 60:
            // the fill covers -57 to -3, the lowlight -60 to -3 and the highlight -60 to 0.
            if (newX > scale * 2f)
            {
                WillDrawRight = true;
                WillDrawContents = true;
                // so - end part is always going to be 1*PS pixel scale
                BarContentsVScale.X = newX - scale * 2;
                // get the rest :
                BarContentsTopHighLightScale.X = newX;
                BarContentsBottomLowlightScale.X = newX - scale;
                
            }
        }
        
        /// <summary>
        /// AlphaMultForContents temporarily sets the three fill pieces' alpha to the highlight's
        /// current alpha times the multiplier. The frame pieces are unaffected.
        /// </summary>
        public void DrawUI_Bar(SpriteBatch pointspritebatch, Vector2 Offset, Texture2D SpriteSheet, bool SkipDrawFrame = false, float AlphaMultForContents = 1)
        {
            float previousbaralpha = BarContentsTopHighLight.fAlpha;
            if (AlphaMultForContents != 1)
            {
                // Reduce alpha of bar
                BarContentsTopHighLight.fAlpha = previousbaralpha * AlphaMultForContents;
                BarContents.fAlpha = previousbaralpha * AlphaMultForContents;
                BarContentsBottomLowlight.fAlpha = previousbaralpha * AlphaMultForContents;
            }


            // Vertical bars swap X and Y of every stored scale, so lengths computed along X become
            // heights.
            if (Vertical)
            {
                if (SkipDrawFrame == false)
                {
                    FrameOuter.Draw(pointspritebatch, SpriteSheet, Offset + vLocation, new Vector2(vScaleOuter.Y, vScaleOuter.X));
                    FrameInner.Draw(pointspritebatch, SpriteSheet, Offset + vLocation, new Vector2(vscaleInner.Y, vscaleInner.X));
                }
                // The fill is skipped when Fullness is zero or less.
                if (Fullness > 0)
                {
                    BarContentsTopHighLight.Draw(pointspritebatch, SpriteSheet, Offset + vLocation, new Vector2(BarContentsTopHighLightScale.Y, BarContentsTopHighLightScale.X));
                    // The lowlight offset vector is not swapped, so it still shifts the lowlight
                    // upward in vertical mode.
                    BarContentsBottomLowlight.Draw(pointspritebatch, SpriteSheet, Offset + vLocation + BarContentsBaseLowLightScaleOffset, new Vector2(BarContentsBottomLowlightScale.Y, BarContentsBottomLowlightScale.X));
                    if (WillDrawContents)
                        BarContents.Draw(pointspritebatch, SpriteSheet, Offset + vLocation, new Vector2(BarContentsVScale.Y, BarContentsVScale.X));
                }
            }
            else
            {
                if (SkipDrawFrame == false)
                {
                    FrameOuter.Draw(pointspritebatch, SpriteSheet, Offset + vLocation, vScaleOuter);
                    FrameInner.Draw(pointspritebatch, SpriteSheet, Offset + vLocation, vscaleInner);
                }
                if (Fullness > 0)
                {
                    BarContentsTopHighLight.Draw(pointspritebatch, SpriteSheet, Offset + vLocation, BarContentsTopHighLightScale);
                    BarContentsBottomLowlight.Draw(pointspritebatch, SpriteSheet, Offset + vLocation + BarContentsBaseLowLightScaleOffset, BarContentsBottomLowlightScale);
                    if (WillDrawContents)
                        BarContents.Draw(pointspritebatch, SpriteSheet, Offset + vLocation, BarContentsVScale);
                }
            }   
            
            // Restores all three fill pieces to the alpha the highlight had before drawing.
            if(AlphaMultForContents != 1)
            {
                BarContentsTopHighLight.fAlpha = previousbaralpha;
                BarContents.fAlpha = previousbaralpha;
                BarContentsBottomLowlight.fAlpha = previousbaralpha;
            }

        }
    }
}
