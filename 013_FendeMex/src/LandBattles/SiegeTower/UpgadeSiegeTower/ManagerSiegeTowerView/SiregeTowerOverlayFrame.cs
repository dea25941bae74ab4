/*
 * Builds and animates the sliding frame that backs each siege tower management page. A float
 * lerper drives the frame's X offset, and every piece and the heading text are drawn relative to
 * that Offset, so changing the lerp slides the whole frame. LerpOn chooses a show width or a hide
 * value, and the owner must call the update each frame for the slide to advance and Offset to
 * follow.
 */
using SEngine;
using FendeMex.GenericUI;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.LandBattles.SiegeTower.UpgadeSiegeTower.ManagerSiegeTowerView
{
    class SiregeTowerOverlayFrame
    {
        #region
        LerpHandler_Float lerper;
        /// <summary>
        /// Lerp value plus TopPos; the owning manager reads it to place pages and to tell when the
        /// frame has slid off.
        /// </summary>
        public Vector2 Offset;
        
        GameObject BackAlphaThing;
        GameObject RightEdge;
        GameObject BottomRightCorner;
        GameObject BottomLine;

        Vector2 RightEdgeVScale;
        Vector2 BackAlphaThingvScale;
        Vector2 BottomLinevScale;
        Vector2 TopFrameStretchervScale;

        GameObject TopFrame;
        GameObject TopFrameStretcher;

        Vector2 TopPos;

        GameObject TextObj;
        string TextForHeading;
        #endregion
        /// <summary>
        /// Equals 980, the show width for sub pages, as against the default 512 used by the
        /// summary.
        /// </summary>
        internal static float MaxLerpOn = 330 + 650;
        public SiregeTowerOverlayFrame(float Height, Vector2 Top)
        {
            TopPos = Top;
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 0, 0, 3, false);

            #region for outside bit of frame
            RightEdge = new GameObject();
            RightEdge.DrawRect = new Rectangle(191, 133, 2, 1);
            // Height-6 starting at Y 3 keeps the edge inside the frame; with a height of 748 the
            // scale is 3 by 742.
            RightEdgeVScale = new Vector2(3, Height-6);
            RightEdge.vLocation.Y = 3;
            // An origin at the full width puts this piece's right side on Offset.X, so the frame
            // extends leftwards from the offset.
            RightEdge.DrawOrigin.X = RightEdge.DrawRect.Width;
            #endregion

            #region for semi transparent overlay
            BackAlphaThing = new GameObject();
            BackAlphaThing.DrawRect = Game1.WHitePixelRect;
            // A dark brown backdrop at 80 percent opacity, stretched 1024 wide and the full frame
            // height.
            BackAlphaThing.SetAllColours(39f/255, 27f/255, 19f/255);
            BackAlphaThing.SetAlpha(0.8f);
            BackAlphaThingvScale = new Vector2(1024, Height);
            BackAlphaThing.vLocation = new Vector2(-2, 3);
            BackAlphaThing.DrawOrigin.X = 1;
            #endregion

            #region for bottom bits
            BottomRightCorner = new GameObject();
            BottomRightCorner.DrawRect = new Rectangle(191, 182, 2, 2);
            BottomRightCorner.DrawOrigin = new Vector2(2, 2);
            BottomRightCorner.scale = 3;
            BottomRightCorner.vLocation = new Vector2(0, Height);

            BottomLine = new GameObject();
            // Thickness is scaled by the screen ratio read at construction.
            BottomLinevScale = new Vector2(1024, 3 * Sengine.ScreenRatioUpwardsMultiplier.Y);
            BottomLine.DrawRect = new Rectangle(178, 182, 1, 2);
            BottomLine.DrawOrigin = new Vector2(1, 2);
            BottomLine.vLocation.Y = Height;
            BottomLine.vLocation.X -= 4;
            #endregion

            #region for top bit with hole
            TopFrame = new GameObject();
            TopFrame.DrawRect = new Rectangle(392, 307, 28, 13);
            TopFrame.scale = 3;
            TopFrame.DrawOrigin.X = 17;

            TopFrameStretcher = new GameObject();
            TopFrameStretcher.DrawRect = new Rectangle(334, 307, 1, 13);
            TopFrameStretcher.scale = 3;
            TopFrameStretcher.DrawOrigin.X = 1;
            TopFrameStretchervScale = new Vector2(1024, 3 * Sengine.ScreenRatioUpwardsMultiplier.Y);

            TextObj = new GameObject();
            TextObj.scale = AssetContainer.TextScaleFour;
            // The heading sits 80 left of the offset, with its Y also scaled by the screen ratio
            // read at construction.
            TextObj.vLocation = new Vector2(-80f, 5 * Sengine.ScreenRatioUpwardsMultiplier.Y);
            TextObj.SetAllColours(ColourData.BrownTextColour);
            TextForHeading = " ";
            #endregion
        }
        public void SetHeading(string Text)
        {
            TextForHeading = Text;
        }
        /// <summary>
        /// Passes Width to the lerper when showing and -100 when hiding, a value past the -50 mark
        /// the manager waits for. Offset is set at once so a draw before the next update already
        /// uses the restarted lerp value.
        /// </summary>
        public void LerpOn(bool LerpOn = true, float Width = 512)
        {
            if (LerpOn)
            {
                lerper.SetLerp(false, 0, Width, 3, false);
            }
            else
            {
                lerper.SetLerp(false, 0, -100, 3, false);
            }

            Offset = new Vector2(lerper.Value, 0) + TopPos;
        }
        public void UpdateSiregeTowerOverlayFrame(float DeltaTime)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            Offset = new Vector2(lerper.Value, 0) + TopPos;
        }
        /// <summary>
        /// Pieces are drawn back to front: backdrop, edges, the top stretcher under its end piece,
        /// then the heading with a drop shadow.
        /// </summary>
        public void DrawSiegeTowerOverlayFrame(SpriteBatch pointspritebatch)
        {
            BackAlphaThing.Draw(pointspritebatch, AssetContainer.SpriteSheet, Offset, BackAlphaThingvScale);

            RightEdge.Draw(pointspritebatch, AssetContainer.UISheet, Offset, RightEdgeVScale);

            BottomRightCorner.Draw(pointspritebatch, AssetContainer.UISheet, Offset);
            BottomLine.Draw(pointspritebatch, AssetContainer.UISheet, Offset, BottomLinevScale);

            TopFrameStretcher.Draw(pointspritebatch, AssetContainer.UISheet, Offset, TopFrameStretchervScale );
            TopFrame.Draw(pointspritebatch, AssetContainer.UISheet, Offset);

            TextFunctions.DrawTextWithDropShadow(TextForHeading, TextObj.scale, TextObj.vLocation + Offset, TextObj.GetColour(), TextObj.fAlpha, AssetContainer.PixelFont, pointspritebatch, false, true);
        }
    }
}
