/*
 * Wraps a base-class sprite-sheet animation so it can run at a random frame rate within a range
 * and, optionally, rest between bursts of loops. Call SetUpPauseAtEnd after construction to turn
 * resting on, call UpdateAnimatedBit every frame, then call DrawAnimatedBit. The Timer field is
 * shared by update and reset: zero or less means the animation is playing, and a positive value
 * means it is resting. Drawing takes one of three base draw paths, chosen by the world-space and
 * z-depth settings fixed at construction.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.TownMenu.World;

namespace FendeMex.TownMenu.AnimatedBitsManagement
{
    class AnimatedBit : AnimatedGameObject
    {

        bool UsesPauseAtEnd;
        float PauseMin;
        float PauseMax;
        float Timer;

        int LoopCountMin;
        int LoopCountMax;
        int CurrentLoopCount;

        float MinFrameRate;
        float MaxFrameRate;

        Texture2D SpriteSheetToUse;
        Rectangle BaseRect;

        bool IsWorldOffsetDraw;
        bool IsDistanceDraw;

        public AnimatedBit(Vector2 Position, Rectangle BaseAnimationRectangle, Texture2D SpriteSheetToDrawWith, int Frames, float FrameRatemin, bool IsInWorldSpace = false, float FrameRateMax = -1, float _ZDepth = 0)
            {
            SpriteSheetToUse = SpriteSheetToDrawWith;
            // The -1 default means no range was given, so the rate is fixed at FrameRatemin.
            if (FrameRateMax == -1)
                {
                FrameRateMax = FrameRatemin;
                }
            MinFrameRate = FrameRatemin;
            MaxFrameRate = FrameRateMax;

            BaseRect = BaseAnimationRectangle;

            DrawRect = BaseRect;

            UsesPauseAtEnd = false;
          
            SetDrawOriginToCentre();
            // Only Y is overwritten here: the vertical origin is the sprite's bottom edge, so
            // Position marks where the sprite stands.
            DrawOrigin.Y = DrawRect.Height;
            vLocation = Position;
            ResetAnimation();
            SetUpAnimation(BaseRect, Frames, false, FrameRatemin, FrameRateMax, Game1.Rnd, false);
            if (IsInWorldSpace == true)
                {
                IsWorldOffsetDraw = true;

                // Z-depth only has an effect for world-space bits. A depth of 0 keeps the plain
                // world-offset draw, and any other value switches to the distance draw.
                if (_ZDepth != 0)
                    {
                    IsDistanceDraw = true;
                    base.SetZDepth(_ZDepth);
                    }
                }
            

            }

        /// <summary>
        /// Loop counts are inclusive because of the +1, so with min 1 and max 3 the roll gives 1, 2
        /// or 3. If the max is 0 or less, no roll is made and CurrentLoopCount keeps its old value,
        /// which is 0 on a fresh object, so the first loop already ends in a pause.
        /// </summary>
        public void SetUpPauseAtEnd(float MinPauseTime, float MaxPauseTime, int MinLoopCountBeforePause, int MaxLoopCountBeforePause)
            {
            UsesPauseAtEnd = true;
            Timer = 0;
            PauseMin = MinPauseTime;
            PauseMax = MaxPauseTime;
            LoopCountMin = MinLoopCountBeforePause;
            LoopCountMax = MaxLoopCountBeforePause;
            if (MaxLoopCountBeforePause > 0)
                {
                CurrentLoopCount = Game1.Rnd.Next(LoopCountMin, LoopCountMax + 1);
                }
            }


        public void UpdateAnimatedBit(float DeltaTime)
            {
            this.UpdateColours(DeltaTime);
            if (Timer <= 0)
                {
                bool Looped = UpdateAnimation(DeltaTime);
                if (Looped)
                    {
                    if (UsesPauseAtEnd)
                        {
                        // Each finished loop uses up one count, and the loop that finishes at zero
                        // starts the rest. With a count of 2, the third loop is followed by a
                        // pause.
                        if (CurrentLoopCount > 0)
                            {
                            CurrentLoopCount--;
                            }
                        else
                            {
                            // Pause times are rolled in hundredths and the upper bound is
                            // exclusive. With min 0.5 and max 2 the roll is 50..199, which gives
                            // 0.50 to 1.99 seconds. A roll of 0 leaves Timer at 0, so no pause
                            // happens.
                            Timer = Game1.Rnd.Next((int)(PauseMin * 100), (int)(PauseMax * 100));
                            Timer *= 0.01f;
                            }
                        }

                    }


                }
            else
                {
                Timer -= DeltaTime;
                // When the rest ends, a fresh loop budget is rolled and the animation restarts
                // from the base rectangle.
                if (Timer <= 0)
                    {
                    CurrentLoopCount = Game1.Rnd.Next(LoopCountMin, LoopCountMax + 1);
                    ResetAnimation();
                    }
                }

            }

        public void ResetAnimation()
            {
            SetUpAnimation(BaseRect, GetMaxFrames(), false, MinFrameRate, MaxFrameRate, Game1.Rnd, false);
            }


        public void DrawAnimatedBit(SpriteBatch pointspritebatch, Vector2 Offset_OnlyWorksOnNonWorldObjects)
            {
            if (IsWorldOffsetDraw)
                {

                if (IsDistanceDraw)
                    {
                    WorldOffsetDistanceDraw(pointspritebatch, SpriteSheetToUse);
                    }
                else
                    {
                    WorldOffsetDraw(pointspritebatch, SpriteSheetToUse);
                    }

                }
            else
                {
                // The offset is applied only on this non-world path. The world paths ignore it.
                Draw(pointspritebatch, SpriteSheetToUse, Offset_OnlyWorksOnNonWorldObjects);
                }
            }
        }
}
