/*
 * Steps a sprite through the frames of a sprite sheet over time and writes each frame's source
 * rectangle into the inherited DrawRect. Setup records a root rectangle, a frame count and a
 * per-frame duration. UpdateAnimation then gathers elapsed time and moves Frame by
 * FrameIncrementor once per elapsed duration, handling wrap, ping-pong and play-once ends. It
 * calls SetAnimationDrawRectangle to turn Frame into a rectangle, found either by offsetting the
 * root rectangle along one or more rows or by indexing a copied list of custom rectangles.
 * IsAnimating must be true when SetUpAnimation runs, or only the row settings are stored.
 */
using System;

using SEngine;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace SEngine
{
    public class AnimatedGameObject : GameObject
    {
        /// <summary>
        /// Gates both setup and per-step updates; the constructor sets it true.
        /// </summary>
        public bool IsAnimating;
        /// <summary>
        /// Time each frame stays on screen, in the same units as the value passed to
        /// UpdateAnimation.
        /// </summary>
        public float AnimationFrameRate;

        /// <summary>
        /// Time gathered since the last frame step; UpdateAnimation compares it against
        /// AnimationFrameRate.
        /// </summary>
        float CurrentAnimationFrameTime;
        int MaxFrames;
        /// <summary>
        /// Zero-based index of the frame shown; custom rectangle mode uses it directly as an array
        /// index.
        /// </summary>
        public int Frame;
        public Rectangle OriginalAnimationRootRectangle;
        public bool PingPong;
        /// <summary>
        /// Step added to Frame on each frame change: +1 runs forward, -1 runs backward.
        /// </summary>
        int FrameIncrementor;

        public bool UseCustomRectangleList;
        public bool UseCustomRectangleAutoSetDrawOriginToCentre;
        /// <summary>
        /// Private copy of the rectangles given to SetToUseCustomRectangles.
        /// </summary>
        Rectangle[] AnimationRectangleList;

        public bool PlayOnlyOnce;
        /// <summary>
        /// Pixel gap between neighbouring frames on the sheet; 1 by default, 0 after
        /// SetToHardTileWithNoSpace.
        /// </summary>
        int AddSpaceBetweenFrames;
        /// <summary>
        /// Set when a play-once run reaches its end; only SetUpSimpleAnimation clears it.
        /// </summary>
        public bool AnimationFinished;

        public bool FramesAreOnMultipleRows;
        /// <summary>
        /// Frames per row when FramesAreOnMultipleRows is set; it is also the divisor in the row
        /// maths, so it must be above zero then.
        /// </summary>
        public int NumerOfFramesOnFirstRow;

        public AnimatedGameObject()
        {
            IsAnimating = true;
            AddSpaceBetweenFrames = 1;
        }

        public void SetToHardTileWithNoSpace()
        {
            AddSpaceBetweenFrames = 0;
        }

        /// <summary>
        /// Reverses direction; by default it also jumps to the last frame and redraws, so a
        /// backward run starts from the end.
        /// </summary>
        public void SetBackwards(bool ForceToLastFrame = true)
        {
            FrameIncrementor = -1;
            if (ForceToLastFrame)
            {
                Frame = MaxFrames-1;
                SetAnimationDrawRectangle();
            }            
        }

        /// <summary>
        /// Animates from the current DrawRect as frame 0, at a fixed rate, starting on frame 0.
        /// </summary>
        public void SetUpSimpleSnimation(int Frames, float FrameRate, Random rnd)
        {
            IsAnimating = true;
            SetUpAnimation(DrawRect, Frames, false, FrameRate, FrameRate,rnd);
        }

        public void SetUpSimpleAnimation(int Frames, float FrameRate, int FrameInc = 1)
        {
            AnimationFinished = false;
            FrameIncrementor = FrameInc;
            IsAnimating = true;
            SetUpAnimation(DrawRect, Frames, false, FrameRate, FrameRate, Game1.Rnd);
        }

        /// <summary>
        /// The frame rates are per-frame durations; when min and max differ, one is picked at
        /// random in hundredths.
        /// </summary>
        public void SetUpAnimation(Rectangle RootAnimationRectangle,int FramesInAnimation, bool StartOnRandomFrame, float FrameRateMin_deltaTime, float FrameRateMax_DeltaTime, Random Rnd, bool _FramesAreOnMultipleRows = false, int _NumerOfFramesOnFirstRow = 0)
        {
            FramesAreOnMultipleRows = _FramesAreOnMultipleRows;
            NumerOfFramesOnFirstRow = _NumerOfFramesOnFirstRow;

            if (IsAnimating)
            {

                CurrentAnimationFrameTime = 0;
                PingPong = false;
                FrameIncrementor = 1;

                OriginalAnimationRootRectangle = RootAnimationRectangle;
                MaxFrames = FramesInAnimation;

                if (StartOnRandomFrame)
                {
                    Frame = Rnd.Next(0, MaxFrames);

                }
                else
                {
                    Frame = 0;
                }


                if (FrameRateMin_deltaTime != FrameRateMax_DeltaTime)
                {
                    // Example: min 0.1 and max 0.2 give Next(10, 20), an integer from 10 to 19, so
                    // the duration is 0.10 to 0.19; the max itself is never picked.
                    int Frame1 = (int)((float)FrameRateMin_deltaTime * 100);
                    int Frame2 = (int)((float)FrameRateMax_DeltaTime * 100);

                    AnimationFrameRate = Rnd.Next(Frame1, Frame2);
                    AnimationFrameRate *= 0.01f;
                }
                else
                {
                    AnimationFrameRate = FrameRateMin_deltaTime;
                }


                // Draws the starting frame at once, so the first rendered image matches Frame
                // before any update.
                SetAnimationDrawRectangle();
            }
        }

        public int GetMaxFrames()
        {
            return MaxFrames;
        }

        public void SetMaxFrames(int _MaxFrames)
        {
            MaxFrames = _MaxFrames;
        }

        /// <summary>
        /// Resets the timer as well, so the forced frame is held for a full duration.
        /// </summary>
        public void ForceToFrame(int _Frame)
        {
            Frame = _Frame;
            CurrentAnimationFrameTime = 0;
            SetAnimationDrawRectangle();

        }



        public Rectangle GetBaseAnimationRectangle()
        {
            return OriginalAnimationRootRectangle;
        }

        public  void SetBaseRectangle(Rectangle newRectangle)
        {
            OriginalAnimationRootRectangle = newRectangle;
        }

        public void SetPingPong()
        {
            PingPong = true;
        }

        /// <summary>
        /// Clears IsAnimating, so later SetUpAnimation calls store only the row settings until
        /// something sets it true again.
        /// </summary>
        public void ForceSTopAndResetToFrameZero()
        {
            IsAnimating = false;
            Frame = 0;
            SetAnimationDrawRectangle();

        }

        public void SetToUseCustomRectangles(Rectangle[] frames, bool _UseCustomRectangleAutoSetDrawOriginToCentre = false)
        {
            UseCustomRectangleList = true;
            UseCustomRectangleAutoSetDrawOriginToCentre = _UseCustomRectangleAutoSetDrawOriginToCentre;
            // Copies element by element, so later changes to the caller's array do not alter the
            // animation; a null array throws here.
            AnimationRectangleList = new Rectangle[frames.Length];

            for (int i = 0; i < AnimationRectangleList.Length; i++)
            {
                AnimationRectangleList[i] = frames[i];
            }
        }

        /// <summary>
        /// Returns true on the step that finishes a loop or reaches a play-once end. It makes at
        /// most one frame step per call, however much time has passed.
        /// </summary>
        public bool UpdateAnimation(float SimulationTime)
        {

            bool LoopCompleted = false;

            if (IsAnimating)
            {
                CurrentAnimationFrameTime += SimulationTime;

                // Strictly greater, so time exactly equal to the duration waits for another call.
                if (CurrentAnimationFrameTime > AnimationFrameRate)
                {

                   

                  

                    Frame += FrameIncrementor;

                    if (PingPong)
                    {
                        // On reaching MaxFrames, one past the last frame of a 0-based sheet,
                        // stepping back 2 keeps the turn from repeating the end frame.
                        if (Frame >= MaxFrames)
                        {
                          
                            Frame -= 2;
                            FrameIncrementor = -1;
                        }
                        else
                        if (Frame < 0)
                        {
                            // Returning to frame 0 completes a loop; with PlayOnlyOnce it stops
                            // there and is finished.
                            LoopCompleted = true;
                            if(PlayOnlyOnce)
                            {
                                // Stays on frame 0 with AnimationFinished set; since IsAnimating
                                // is still true, later steps come back here.
                                Frame = 0;
                                AnimationFinished = true;
                            }
                            else
                            {
                                // Frame 0 was just shown, so the climb resumes at 1: with 4 frames
                                // the order is 0,1,2,3,2,1,0,1.
                                Frame = 1;
                                FrameIncrementor = +1;
                            }
                        }
                    }
                    else
                    {
                        // A backward run ends on going below 0 or on stepping from the parked
                        // end; a forward run ends on reaching MaxFrames.
                        if (Frame >= MaxFrames || (FrameIncrementor < 0 && (Frame < 0 || (PlayOnlyOnce && Frame - FrameIncrementor >= MaxFrames))))
                        {

                          
                            if(PlayOnlyOnce)
                            {
                               

                                
                                // Shows the end frame in the direction of travel, the last frame
                                // going forward or frame 0 going backward, before Frame is parked.
                                Frame = MaxFrames-1;
                                if (FrameIncrementor < 0)
                                {
                                    Frame = 0;
                                }
                                SetAnimationDrawRectangle();
                                // Parks Frame one past the end; the drawn rectangle stays as set
                                // above, and each later step re-enters this branch and returns
                                // true again.
                                Frame = MaxFrames;
                                
                                LoopCompleted = true;
                                AnimationFinished = true;
                                // Returning here skips the timer subtraction below, so the
                                // gathered time keeps growing and every later call takes a step.
                                return LoopCompleted;
                            }
                            else
                            {
                                // Looping wraps to the opposite end: with 4 frames, forward runs
                                // 0,1,2,3,0 and backward runs 3,2,1,0,3.
                                if (FrameIncrementor < 0)
                                {
                                    Frame = MaxFrames - 1;
                                }
                                else
                                {
                                    Frame = 0;
                                }
                               
                            }
                            LoopCompleted = true;
                        }
                    }

                    SetAnimationDrawRectangle();
                    // Keeps the leftover so frame timing does not drift; if more than one duration
                    // is left, as after a long stall, the backlog is dropped instead of caught up.
                    // Example: a duration of 0.1 with 0.25 gathered leaves 0.15, which is then
                    // reset to 0.
                    CurrentAnimationFrameTime -= AnimationFrameRate;
                    if (CurrentAnimationFrameTime > AnimationFrameRate)
                    {
                        CurrentAnimationFrameTime = 0;
                    }
                }
            }

            return LoopCompleted;

        }

        /// <summary>
        /// Uses the Frame property to set the draw rect
        /// </summary>

        public void SetAnimationDrawRectangle()
        {
            // Custom mode ignores the root rectangle and spacing; Frame must be a valid index into
            // the list.
            if(UseCustomRectangleList)
            {

               DrawRect = AnimationRectangleList[Frame];
               
                if (UseCustomRectangleAutoSetDrawOriginToCentre)
                {
                    SetDrawOriginToCentre();
                }
                
            }
            else
            {
                // Frames from NumerOfFramesOnFirstRow onward wrap onto later rows of the same
                // width; lower frames take the single-row path, where Left is root Left + Frame *
                // (Width + gap).
                if (FramesAreOnMultipleRows && Frame >= NumerOfFramesOnFirstRow)
                {
                    int FrameToUse = Frame % NumerOfFramesOnFirstRow;
                    int Row = Frame / NumerOfFramesOnFirstRow;

                    // Example: a root at (10, 20), 32 by 32, gap 1, 4 per row: Frame 6 gives
                    // column 2 and row 1, so Left is 10 + 2*33 = 76 and Top is 20 + 1*33 = 53.
                    DrawRect = new Rectangle(OriginalAnimationRootRectangle.Left + (Frame % NumerOfFramesOnFirstRow) * (OriginalAnimationRootRectangle.Width + AddSpaceBetweenFrames), OriginalAnimationRootRectangle.Top + Row * (OriginalAnimationRootRectangle.Height + AddSpaceBetweenFrames), OriginalAnimationRootRectangle.Width, OriginalAnimationRootRectangle.Height);
                }
                else
                    DrawRect = new Rectangle(OriginalAnimationRootRectangle.Left + Frame * (OriginalAnimationRootRectangle.Width + AddSpaceBetweenFrames), OriginalAnimationRootRectangle.Top, OriginalAnimationRootRectangle.Width, OriginalAnimationRootRectangle.Height);
            }
        }


       
    }
}
