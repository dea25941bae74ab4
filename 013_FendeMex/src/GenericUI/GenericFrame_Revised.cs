/*
 * Builds a panel frame from separately placed sprite pieces: a translucent fill, side edges, a
 * bottom line, bottom corners and a three-part top bar with a heading. The frame slides
 * horizontally through its lerper. UpdateGenericFrame_Revised must run each frame to move the lerp
 * and recompute Position before drawing. LerpOff starts the exit slide. The update call returns
 * true once the slide passes a chosen level, which tells the caller the exit is done.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.GenericUI
{
    class GenericFrame_Revised
    {
        GameObject BackAlphaThing;

        GameObject RightEdge;
        GameObject BottomRightCorner;
        GameObject BottomLine;
        GameObject LeftEdge;
        GameObject BottomLeftCorner;

        Vector2 RightEdgeVScale;
        Vector2 BackAlphaThingvScale;
        Vector2 BottomLinevScale;
        Vector2 TopFrameStretchervScale;
        Vector2 LeftEdgevScale;

        LerpHandler_Float lerper;

        GameObject TopFrame;
        GameObject TopFrameLeftBit;
        GameObject TopFrameStretcher;
        Vector2 TopPos;
        GameObject TextObj;
        /// <summary>
        /// Width minus the scaled side borders (13 × 2 × 3 = 78). For example, a width of 400 gives
        /// 322.
        /// </summary>
        public float WidthWithoutPiintyBits;
        string TextForHeading;

        public Vector2 Position;
        bool Exiting;
        /// <summary>
        /// Level the lerp value must cross during an exit for the update to report completion.
        /// </summary>
        float LerpReturnValue;
        /// <summary>
        /// Direction of the exit slide, fixed by LerpOff from where the lerp was when the exit
        /// began.
        /// </summary>
        bool LerpingOffToRight;
        /// <summary>
        /// Width and Height are in drawn units, with every piece's position relative to the top
        /// centre. The start and end lerp positions are horizontal offsets added to TopCentre.
        /// MiddleIsBlack swaps the fill to black, and SetAlphaToFull makes the fill opaque instead
        /// of 0.8 alpha.
        /// </summary>
        public GenericFrame_Revised(float Height, float Width, Vector2 TopCentre, float LerpStartPos, float LerpEndPos, bool MiddleIsBlack = false, bool SetAlphaToFull = false)
        {
            Exiting = false;
            // Border width in source pixels. The pieces are drawn at scale 3, so it is multiplied
            // by 3 wherever it sets an on-screen distance.
            float Bord = 13;
            WidthWithoutPiintyBits = Width - Bord * 2 * 3;
            TopPos = TopCentre;
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, LerpStartPos, LerpEndPos, 3.0f, false);

            RightEdge = new GameObject();
            RightEdge.DrawRect = new Rectangle(191, 133, 2, 1);
            RightEdgeVScale = new Vector2(3, Height - 6);
            RightEdge.vLocation.Y = 3;
            // Places the right edge at Width/2 − 39. For a width of 400 that is x = 161, and the
            // left edge mirrors it at −161.
            RightEdge.vLocation.X = Width * 0.5f - (Bord * 3);
            // Origin at the sprite's right side (it is 2 pixels wide), so the edge grows inward
            // from that x.
            RightEdge.DrawOrigin.X = 2;

           
            LeftEdge = new GameObject();
            LeftEdge.DrawRect = new Rectangle(146, 133, 2, 1);
            LeftEdgevScale = new Vector2(3, Height - 6);
            LeftEdge.vLocation.Y = 3;
            LeftEdge.vLocation.X = (Width * 0.5f - (Bord * 3)) * -1;
            LeftEdge.DrawOrigin.X = 0;

            BackAlphaThing = new GameObject();
            BackAlphaThing.DrawRect = Game1.WHitePixelRect;

            BackAlphaThing.SetAllColours(0.1529411764705882f, 0.1058823529411765f, 0.07450980392156863f);
            // all black frame on some screens
            if (MiddleIsBlack)
            {
                BackAlphaThing.SetAllColours(0f, 0f, 0f);
            }
            BackAlphaThing.SetAlpha(0.8f);
            // Fill size is (Width − 78 − 8) by (Height − 6). For 400 × 300 this gives 314 × 294.
            BackAlphaThingvScale = new Vector2(Width - Bord * 2 * 3, Height);
            BackAlphaThingvScale.X -= 8;
            BackAlphaThingvScale.Y -= 6;
            BackAlphaThing.vLocation = new Vector2(0, 0);
            BackAlphaThing.DrawOrigin.X = 0.5f;

            if (SetAlphaToFull)
            {
                BackAlphaThing.SetAlpha(1);
            }


            BottomLine = new GameObject();
            // The bottom line is as wide as the fill and 3 units tall, scaled by the screen ratio.
            BottomLinevScale = new Vector2(Width - Bord * 2 * 3, 3 * Sengine.ScreenRatioUpwardsMultiplier.Y);
            BottomLinevScale.X -= 8;
            BottomLine.DrawRect = new Rectangle(178, 182, 1, 2);
            // Origin at the line's bottom, so its lower edge sits on y = Height.
            BottomLine.DrawOrigin = new Vector2(0.5f, 2);
            BottomLine.vLocation.Y = Height;

            BottomRightCorner = new GameObject();
            BottomRightCorner.DrawRect = new Rectangle(191, 182, 2, 2);
            BottomRightCorner.DrawOrigin = new Vector2(2, 2);
            BottomRightCorner.scale = 3;
            BottomRightCorner.vLocation = new Vector2(Width * 0.5f - (Bord * 3), Height);

            BottomLeftCorner = new GameObject();
            BottomLeftCorner.DrawRect = new Rectangle(146, 182, 2, 2);
            BottomLeftCorner.DrawOrigin = new Vector2(0, 2);
            BottomLeftCorner.scale = 3;
            BottomLeftCorner.vLocation = new Vector2(Width * -0.5f + (Bord * 3), Height);


            TopFrame = new GameObject();
            TopFrame.DrawRect = new Rectangle(392, 307, 28, 13);
            TopFrame.scale = 3;
            // Origin near the right side of the 28-pixel sprite, so this piece hangs inward from x
            // = Width/2. The left bit uses origin 0 at x = −Width/2 to mirror it.
            TopFrame.DrawOrigin.X = 27.5f;
            TopFrame.vLocation.X = Width * 0.5f + 0;

            TopFrameLeftBit = new GameObject();
            TopFrameLeftBit.DrawRect = new Rectangle(228, 307, 28, 13);
            TopFrameLeftBit.scale = 3;
            TopFrameLeftBit.vLocation.X = Width * -0.5f + 0;
            TopFrameLeftBit.DrawOrigin.X = 0;

            TopFrameStretcher = new GameObject();
            TopFrameStretcher.DrawRect = new Rectangle(334, 307, 1, 13);
            TopFrameStretcher.scale = 3;
            TopFrameStretcher.DrawOrigin.X = 0.5f;
            // Stretches a 1-pixel column across the gap between the two top end pieces.
            TopFrameStretchervScale = new Vector2(Width - Bord * 3 * 2, 3 * Sengine.ScreenRatioUpwardsMultiplier.Y);

            // Holds only the heading's scale, position and colour. DrawGenericFrame_Revised reads
            // them when drawing TextForHeading.
            TextObj = new GameObject();
            TextObj.scale = AssetContainer.TextScaleFour;
            TextObj.vLocation = new Vector2(0, 22 * Sengine.ScreenRatioUpwardsMultiplier.Y);
            TextObj.SetAllColours(ColourData.BrownTextColour);
            // A single space, so a frame with no SetHeading call draws an empty heading.
            TextForHeading = " ";

            // Set here so a draw before the first update still has a valid position.
            Position = new Vector2(lerper.Value, 0) + TopPos;
        }

        /// <summary>
        /// Starts the exit slide toward LerpEndPos. Calls after the first are ignored because
        /// Exiting stays true. Example: the lerp is at 0 and LerpOff(2000, 1500) is called. Since
        /// 1500 &gt; 0 the slide counts as rightward, and the update returns true once the value
        /// exceeds 1500.
        /// </summary>
        public void LerpOff(float LerpEndPos, float LerpReturnCompleteLevel)
        {
            if (Exiting == false)
            {
                Exiting = true;
                lerper.SetLerp(false, 0.0f, LerpEndPos, 3.0f, false);
                LerpReturnValue = LerpReturnCompleteLevel;

                if (LerpReturnCompleteLevel > lerper.Value)
                {
                    LerpingOffToRight = true;
                }
                else
                {
                    LerpingOffToRight = false;
                }
            }
        }

        public void SetHeading(string Text)
        {
            TextForHeading = Text;
        }

        /// <summary>
        /// Advances the slide and moves the frame. It returns true on each frame after an exit
        /// where the value is past LerpReturnValue in the exit's direction, and false otherwise.
        /// </summary>
        public bool UpdateGenericFrame_Revised(float DeltaTime)
        {
            bool ToReturn = false;
            lerper.UpdateLerpHandler(DeltaTime);
            Position = new Vector2(lerper.Value, 0) + TopPos;

            if (Exiting == true)
            {
                if (LerpingOffToRight == true && lerper.Value > LerpReturnValue)
                {
                    ToReturn = true;
                }
                else if (LerpingOffToRight == false && lerper.Value < LerpReturnValue)
                {
                    ToReturn = true;
                }
            }

            return ToReturn;
        }
        public void DrawGenericFrame_Revised(SpriteBatch pointspritebatch)
        {
            DrawGenericFrame_Revised(pointspritebatch, Vector2.Zero);
        }
        /// <summary>
        /// Draws the fill first so every border piece lies on top of it. The heading is drawn last,
        /// above the top bar. Offset shifts the whole frame without changing Position.
        /// </summary>
        public void DrawGenericFrame_Revised(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            BackAlphaThing.Draw(pointspritebatch, AssetContainer.SpriteSheet, Position + Offset, BackAlphaThingvScale);
            RightEdge.Draw(pointspritebatch, AssetContainer.UISheet, Position + Offset, RightEdgeVScale);
            BottomLine.Draw(pointspritebatch, AssetContainer.UISheet, Position + Offset, BottomLinevScale);

            BottomRightCorner.Draw(pointspritebatch, AssetContainer.UISheet, Position + Offset);
            BottomLeftCorner.Draw(pointspritebatch, AssetContainer.UISheet, Position + Offset);

            LeftEdge.Draw(pointspritebatch, AssetContainer.UISheet, Position + Offset, LeftEdgevScale);


            TopFrameStretcher.Draw(pointspritebatch, AssetContainer.UISheet, Position + Offset, TopFrameStretchervScale);
            TopFrame.Draw(pointspritebatch, AssetContainer.UISheet, Position + Offset);
            TopFrameLeftBit.Draw(pointspritebatch, AssetContainer.UISheet, Position + Offset);
            TextFunctions.DrawJustifiedText(TextForHeading, TextObj.scale, TextObj.vLocation + Position + Offset, TextObj.GetColour(), TextObj.fAlpha, AssetContainer.PixelFont, pointspritebatch);
        }
    }
}
