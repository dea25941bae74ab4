/*
 * A walking, animating, talking figure drawn either from one sheet frame or from a skeleton of
 * pieces. UpdateCharacter moves vLocation in a straight line towards TargetLocation at WalkSpeed
 * units a second and picks the facing from the horizontal direction. It also advances the
 * animation by time or by distance walked and ticks any speech box. Drawing works out where the
 * feet are and draws the sheet frame or every drawn piece relative to them, mirrored when facing
 * left. It then places the speech bubble above the head, either before or after the figure.
 * SayThis replaces the speech box, while StopTalkingAndCloseTextBox folds it but keeps it.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Input;
using PixelCharacter.Speech;

namespace PixelCharacter
{
    /// <summary>
    /// A little person that walks to its TargetLocation, animates and talks in a speech bubble.
    /// Either a strip of frames on a sheet (frames side by side, one pixel apart), or a skeleton of
    /// pieces dressed from a costume, made by CharacterGenerator. vLocation is the feet.
    /// </summary>
    public class Character : AnimatedGameObject
    {
        public Vector2 TargetLocation;
        public float WalkSpeed;
        public float FacingRightMultiplier;
        public bool WillWorldOffsetDraw;
        public Texture2D texturePointer;

        public TextBoxWithAnchor personalTextBox;
        public bool DoNotUpdateTextBox;
        public bool IsSpeaking;
        Vector2 TextBoxOffset;

        //1 is the standard pace of the frames, higher is faster
        public float AnimationSpeed;
        //skeleton characters only move their pieces while walking, unless this is set
        public bool forceAnimation;
        //when above 0, walking frames step once per this many units walked, so feet match the ground
        public float frameRateMultiplier;

        public int SpecialUseInt;

        //the skeleton, when built by CharacterGenerator
        SkeletonData skeleton;
        Rectangle[] PieceRects;
        Vector2[] PieceOrigins;
        bool[] PieceDrawn;
        Vector2[] PiecePositions;

        public Character(Rectangle StartFrame, Random rnd, float _scale, float _WalkSpeed, float _AnimationSpeed = 1f, bool isTired = false, int Frames = 4, float FrameTime = 0.08f, Texture2D texture = null)
        {
            //the callers name this flag isTired; what they pass in it is whether the character is drawn in the world
            SetUpCharacter(_scale, _WalkSpeed, _AnimationSpeed, isTired, texture);
            SetUpAnimation(StartFrame, Frames, true, FrameTime, FrameTime, rnd);
            // A bottom-centre origin makes vLocation mark the feet; for example, a 16x24 frame
            // gets origin (8, 24).
            DrawOrigin = new Vector2(StartFrame.Width * 0.5f, StartFrame.Height);
        }

        internal Character(SkeletonData _skeleton, Rectangle[] _PieceRects, Vector2[] _PieceOrigins, bool[] _PieceDrawn, Random rnd, float _scale, float _WalkSpeed, float _AnimationSpeed, bool _WillWorldOffsetDraw)
        {
            SetUpCharacter(_scale, _WalkSpeed, _AnimationSpeed, _WillWorldOffsetDraw, null);
            skeleton = _skeleton;
            PieceRects = _PieceRects;
            PieceOrigins = _PieceOrigins;
            PieceDrawn = _PieceDrawn;
            // Scratch space for each piece's position, filled by GetSkeletonBounds below and again
            // on every draw.
            PiecePositions = new Vector2[PieceRects.Length];

            //DrawRect carries the size of the whole figure, for callers that measure it
            Rectangle bounds = GetSkeletonBounds();
            SetUpAnimation(new Rectangle(0, 0, bounds.Width, bounds.Height), skeleton.FrameCount, true, skeleton.FrameTime, skeleton.FrameTime, rnd);
            SetToHardTileWithNoSpace();
            // Piece positions are relative to the feet, so the bounds' corner is negative, and
            // negating it gives the distance from the feet to the figure's top-left. A figure
            // whose highest piece starts 30 units above the feet gets DrawOrigin.Y 30, which
            // DrawSpeech uses as the head height.
            DrawOrigin = new Vector2(-bounds.X, -bounds.Y);
        }

        void SetUpCharacter(float _scale, float _WalkSpeed, float _AnimationSpeed, bool _WillWorldOffsetDraw, Texture2D texture)
        {
            bActive = true;
            scale = _scale;
            WalkSpeed = _WalkSpeed;
            AnimationSpeed = _AnimationSpeed;
            WillWorldOffsetDraw = _WillWorldOffsetDraw;
            texturePointer = texture;
            // 1 faces right; UpdateCharacter sets this to -1 or 1 from the direction of travel.
            FacingRightMultiplier = 1f;
            SetAllColours(1f, 1f, 1f);
            fAlpha = 1f;
            fTargetAlpha = 1f;
        }

        public void SetTextureToUse(Texture2D texture)
        {
            texturePointer = texture;
        }

        public void UpdateCharacter(float DeltaTime)
        {
            Vector2 ToTarget = TargetLocation - vLocation;
            float Distance = ToTarget.Length();
            // For example, at (0,0) heading to (10,0) with WalkSpeed 40 and a 0.1 s frame, Step is
            // 4 and the figure moves to (4,0). Once 2 units remain, it lands on the target.
            float Step = WalkSpeed * DeltaTime;
            bool Walking = Distance > 0;

            if (Walking)
            {
                if (ToTarget.X != 0)
                {
                    // Facing only changes with horizontal movement, so a purely vertical walk
                    // keeps the last facing.
                    FacingRightMultiplier = Math.Sign(ToTarget.X);
                }
                //lands exactly on the target, callers wait for vLocation == TargetLocation
                if (Distance <= Step)
                {
                    // Step is cut to the distance left, so the distance-based animation below
                    // counts only what was actually walked.
                    Step = Distance;
                    vLocation = TargetLocation;
                }
                else
                {
                    vLocation += ToTarget * (Step / Distance);
                }
            }

            // A standing skeleton holds frame 0 as its rest pose unless forceAnimation is set,
            // whereas a sheet character keeps animating while it stands.
            if (skeleton != null && !Walking && !forceAnimation)
            {
                Frame = 0;
                SetAnimationDrawRectangle();
            }
            else if (Walking && frameRateMultiplier > 0)
            {
                // Frames advance by distance: UpdateAnimation receives Step / frameRateMultiplier
                // times AnimationFrameRate. A step of 4 with a multiplier of 8 therefore passes
                // half of AnimationFrameRate.
                UpdateAnimation(Step / frameRateMultiplier * AnimationFrameRate);
            }
            else
            {
                UpdateAnimation(DeltaTime * AnimationSpeed);
            }

            UpdateText(DeltaTime);
        }

        public void UpdateText(float DeltaTime)
        {
            if (personalTextBox != null && !DoNotUpdateTextBox)
            {
                personalTextBox.UpdateTextBoxWithAnchor(DeltaTime);
            }
        }

        public void SayThis(SpringFont font, SpeechDirection direction, float TextScale, string text, string WidthTemplate, float LineHeightModifier = 1f)
        {
            SayThis(font, direction, TextScale, text, Vector2.Zero, WidthTemplate, LineHeightModifier);
        }

        /// <summary>
        /// The bubble's tail points at the head moved by TextBoxOffset.
        /// </summary>
        public void SayThis(SpringFont font, SpeechDirection direction, float TextScale, string text, Vector2 _TextBoxOffset, string WidthTemplate, float LineHeightModifier = 1f)
        {
            // Each call builds a new box at the origin; its position is only set when it is drawn,
            // from the head.
            TextBoxOffset = _TextBoxOffset;
            personalTextBox = new TextBoxWithAnchor(font, Vector2.Zero, text, true, WidthTemplate, false, TextScale, false, LineHeightModifier);
            personalTextBox.SetSpeechBubbleDefaultParams(direction);
            personalTextBox.UseSpeechAnchorAsVLocation();
            IsSpeaking = true;
        }

        /// <summary>
        /// The box folds away, or with CloseNow is gone at once. The text stays readable.
        /// </summary>
        public void StopTalkingAndCloseTextBox(bool CloseNow = false)
        {
            IsSpeaking = false;
            if (personalTextBox != null)
            {
                // The box is kept, so DrawSpeech goes on drawing it while it folds away.
                personalTextBox.textbox.DeactivateBox();
                if (CloseNow)
                {
                    personalTextBox.textbox.VerticalScale = 0;
                }
            }
        }

        public void SetSpeechBubbleColour(Color colour)
        {
            if (personalTextBox != null)
            {
                personalTextBox.SetSpeechBubbleColour(colour);
            }
        }

        public bool WasSpeechBubbleTapped(TouchInput touchinput, int PaddingX, int PaddingY)
        {
            // Returns false until SayThis has made a box.
            return personalTextBox != null && personalTextBox.CheckTextBoxForTap(touchinput, PaddingX, PaddingY, Vector2.Zero, true, false);
        }

        public float GetMaxWidth()
        {
            return DrawRect.Width * scale;
        }

        public float GetHeightOfCharacter()
        {
            return DrawRect.Height * scale;
        }

        public void DrawCharacterWithInternalTexturePointer(SpriteBatch pointspritebatch, SpringFont font, Vector2 Offset, bool DrawTextBox = true, bool SnapToPixels = true)
        {
            // Draws with the character's own texture and the given font, and passes no speech box
            // texture.
            DrawCharacter(pointspritebatch, texturePointer, null, font, Offset, DrawTextBox, SnapToPixels, false, true);
        }

        public void DrawCharacter(SpriteBatch pointspritebatch, Texture2D TextBoxTexture, Texture2D texture, Vector2 Offset = default(Vector2), bool DrawTextBox = true, bool SnapToPixels = true)
        {
            // This public overload takes the speech box texture before the character texture, and
            // swaps them when calling the full method.
            DrawCharacter(pointspritebatch, texture, TextBoxTexture, null, Offset, DrawTextBox, SnapToPixels, false, true);
        }

        public void DrawCharacter(SpriteBatch pointspritebatch, Texture2D texture, Vector2 Offset, bool DrawTextBox = true, bool SnapToPixels = true, bool TextBoxFirst = false, bool FlipWithFacing = true)
        {
            DrawCharacter(pointspritebatch, texture, null, null, Offset, DrawTextBox, SnapToPixels, TextBoxFirst, FlipWithFacing);
        }

        void DrawCharacter(SpriteBatch pointspritebatch, Texture2D texture, Texture2D TextBoxTexture, SpringFont font, Vector2 Offset, bool DrawTextBox, bool SnapToPixels, bool TextBoxFirst, bool FlipWithFacing)
        {
            // An inactive character draws nothing, speech box included.
            if (!bActive)
            {
                return;
            }
            Vector2 Feet = vLocation + Offset;
            // With TextBoxFirst the bubble is submitted before the figure, so in a deferred batch
            // the figure is drawn over it.
            if (DrawTextBox && TextBoxFirst)
            {
                DrawSpeech(pointspritebatch, TextBoxTexture, font, Feet);
            }

            bool Flip = FlipWithFacing && FacingRightMultiplier < 0;
            FlipRender = Flip;
            Color clr = GetColour();

            if (skeleton == null)
            {
                Vector2 origin = DrawOrigin;
                if (Flip)
                {
                    // Mirrors the origin across the frame so a flipped sprite still stands on the
                    // same point. In a 16-wide frame, origin X 5 becomes 11, while a centred 8
                    // stays 8.
                    DrawOrigin.X = DrawRect.Width - DrawOrigin.X;
                }
                DrawPiece(pointspritebatch, texture, DrawRect, Feet, SnapToPixels, clr);
                // The stored origin is put back so the mirror is not applied twice on the next
                // draw.
                DrawOrigin = origin;
            }
            else
            {
                Vector2 origin = DrawOrigin;
                float Facing = Flip ? -1f : 1f;
                for (int i = 0; i < PieceRects.Length; i++)
                {
                    // Each piece hangs off its parent's position for this frame, so parents must
                    // come before their children in the arrays. A parent of -1 hangs off the feet.
                    Vector2 offset = skeleton.GetOffset(i, Frame);
                    int parent = skeleton.Parents[i];
                    PiecePositions[i] = (parent == -1 ? Vector2.Zero : PiecePositions[parent]) + offset;
                    // Positions are found even for pieces that are not drawn, since children may
                    // hang from them.
                    if (PieceDrawn[i])
                    {
                        DrawOrigin = PieceOrigins[i];
                        if (Flip)
                        {
                            DrawOrigin.X = PieceRects[i].Width - DrawOrigin.X;
                        }
                        Vector2 p = PiecePositions[i] * scale;
                        // Negating the X offset mirrors the whole figure about the feet when it
                        // faces left.
                        p.X *= Facing;
                        DrawPiece(pointspritebatch, texture, PieceRects[i], Feet + p, SnapToPixels, clr);
                    }
                }
                // The figure's origin is restored before DrawSpeech runs, because it reads
                // DrawOrigin.Y as the head height.
                DrawOrigin = origin;
            }

            if (DrawTextBox && !TextBoxFirst)
            {
                DrawSpeech(pointspritebatch, TextBoxTexture, font, Feet);
            }
        }

        void DrawPiece(SpriteBatch pointspritebatch, Texture2D texture, Rectangle rect, Vector2 Location, bool SnapToPixels, Color clr)
        {
            if (SnapToPixels)
            {
                // Rounds the position to whole units, so the sprite does not shift by fractions
                // between frames.
                Location = new Vector2((float)Math.Round(Location.X), (float)Math.Round(Location.Y));
            }
            if (WillWorldOffsetDraw)
            {
                WorldOffsetDraw(pointspritebatch, texture, Location, scale, Rotation, rect, fAlpha, clr);
            }
            else
            {
                Draw(pointspritebatch, texture, Location, scale, Rotation, true, rect, fAlpha, clr, DrawOrigin);
            }
        }

        void DrawSpeech(SpriteBatch pointspritebatch, Texture2D TextBoxTexture, SpringFont font, Vector2 Feet)
        {
            if (personalTextBox != null)
            {
                //the tail points at the top of the head
                Vector2 Head = Feet - new Vector2(0, DrawOrigin.Y * scale) + TextBoxOffset;
                personalTextBox.DrawTextBoxWithAnchor(font, TextBoxTexture, pointspritebatch, Head, !WillWorldOffsetDraw);
            }
        }

        Rectangle GetSkeletonBounds()
        {
            // Starts empty, and the first drawn piece's rectangle replaces it rather than joining
            // it, so the point (0,0) is not forced into the bounds.
            Rectangle bounds = Rectangle.Empty;
            // Covers every frame, so the bounds hold the figure in any pose; with no drawn piece
            // the result stays Empty.
            for (int f = 0; f < skeleton.FrameCount; f++)
            {
                for (int i = 0; i < PieceRects.Length; i++)
                {
                    int parent = skeleton.Parents[i];
                    PiecePositions[i] = (parent == -1 ? Vector2.Zero : PiecePositions[parent]) + skeleton.GetOffset(i, f);
                    if (PieceDrawn[i])
                    {
                        // The unscaled rectangle of a piece relative to the feet; a piece at
                        // (0,-20) with origin (4,4) and size 8x8 gives (-4,-24,8,8).
                        Rectangle r = new Rectangle((int)(PiecePositions[i].X - PieceOrigins[i].X), (int)(PiecePositions[i].Y - PieceOrigins[i].Y), PieceRects[i].Width, PieceRects[i].Height);
                        bounds = bounds.IsEmpty ? r : Rectangle.Union(bounds, r);
                    }
                }
            }
            return bounds;
        }
    }
}
