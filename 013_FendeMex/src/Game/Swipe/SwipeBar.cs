/*
 * Lays out twelve arrow dots in a row, bobs them on a moving sine wave, and drives the guide hand
 * and line for a swipe gesture. Play gives each dot a desired time proportional to its X position,
 * from half the beat time for dot 0 to the full beat time for the last dot, and queues a
 * DotAnimTrail to grade touches against them. Update advances the trails, reports progress through
 * SwipingCallback, and dequeues finished trails, whose CompileScore fires SwipeCallback; it then
 * resets the dots and fires CompletedSwipeCallback. After that it eases the dots toward the wave,
 * points each dot at its neighbour, and shows the hand only when the touch is off course. Draw
 * renders the dots, then the line and hand while a trail is queued.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Input;

namespace FendeMex.Game.Swipe
{
    delegate void DRAGONBOAT_SWIPE_CALLBACK(float score);
    delegate void DRAGONBOAT_MIDSWIPE_CALLBACK();
    delegate void DRAGONBOAT_SWIPECOMPLETED_CALLBACK();
    /// <summary>
    /// completionRatio is the number of coloured dots divided by the dot count of the newest trail,
    /// for example 3 of 12 gives 0.25.
    /// </summary>
    delegate void DRAGONBOAT_SWIPING_CALLBACK(float completionRatio);

    class SwipeBar
    {
      
        public DRAGONBOAT_SWIPE_CALLBACK SwipeCallback = null;
        public DRAGONBOAT_MIDSWIPE_CALLBACK MidSwipeCallback = null;
        public DRAGONBOAT_SWIPECOMPLETED_CALLBACK CompletedSwipeCallback = null;
        public DRAGONBOAT_SWIPING_CALLBACK SwipingCallback = null;

        public const float SWIPE_OFFSET = 0.5f;
        public const float SMALL_DOT_SCALE = 0.5f;
        public const float SMALL_DOT_ALPHA = 0.25f;
        /// <summary>
        /// Passed to every dot as its grading window in seconds either side of its desired time;
        /// IsPlayerHandAtDesiredSpot also uses it as a fraction of the beat time.
        /// </summary>
        public const float SWIPE_DOT_THRESHOLD = 0.35f;

        SwipeDot[] sdDots;
        public Queue<DotAnimTrail> qDotTrail;
      
        Random Rnd;

        SEngine.GameObject goLine;
        SwipeHand oHandSprite;

        float fElapsed = 0;
        float fSwipeStartTime;
        /// <summary>
        /// Read by ChangePattern, IsPlayerHandAtDesiredSpot and Draw; Play and SetBeatTime
        /// overwrite it.
        /// </summary>
        float fCurrBeatTime = 2;
        float fWaveAmplitude;
        float fWavyFactor;
        float fPhaseShift;
        
        bool bStartAction = false;
        bool bDrawHand = false;

        public float fAnimOffset = 0;
        /// <summary>
        /// Holds dot 0's position, and dot 0 is the rightmost dot; Update keeps its Y in step with
        /// dot 0.
        /// </summary>
        public static Vector2 RightMostPos = Vector2.Zero;
        public static float PositionalOffsetY = 0;
        SwipeLine oSwipeLine;

        //Easy Pattern
        public float WAVE_AMPLITUDE_MIN = 50;
        public float WAVE_AMPLITUDE_MAX = 50;
        public float TOTAL_HUMPS_MIN = 1;
        public float TOTAL_HUMPS_MAX = 1;
        public float WAVE_SPEED = 1;


        public SwipeBar()
        {
         
            MakeAndPrepareDots(12, GameplayData.ARROW_SCALE.Y, GameplayData.ARROW_SCALE.X);

            qDotTrail = new Queue<DotAnimTrail>();

            // Seeds the generator from the low 16 bits of the tick count.
            Rnd = new Random((int)(System.DateTime.Now.Ticks & 0x0000FFFF));

            goLine = new GameObject();

            oHandSprite = new SwipeHand();

            oSwipeLine = new SwipeLine();
            // Parks the line off-screen until Draw first positions it.
            oSwipeLine.vLocation = new Vector2(-1000, -1000);

            WAVE_AMPLITUDE_MIN = GameplayData.WAVE_AMPLITUDE.X;
            WAVE_AMPLITUDE_MAX = GameplayData.WAVE_AMPLITUDE.Y;
            TOTAL_HUMPS_MIN = GameplayData.HUMP_COUNT.X;
            TOTAL_HUMPS_MAX = GameplayData.HUMP_COUNT.Y;

            // Overrides the field default; this is the rate in radians per second at which Update
            // advances the wave phase, which makes the wave travel.
            WAVE_SPEED = 2;
           
        }

        /// <summary>
        /// Wave height at time-parameter elapsed, centred on dot 0's initial Y (all dots start at
        /// the same Y): mid + amplitude × sin(phase + elapsed × wavyFactor).
        /// </summary>
        public void GetSwipePathAtTime(float elapsed, out float posY)
        {
            float mid = sdDots[0].vInitialPos.Y;
            float harmonicDisplacement = (float)Math.Sin(fPhaseShift + elapsed * fWavyFactor) * fWaveAmplitude;
            posY = mid + harmonicDisplacement;
        }
        public int DotCount { get { return sdDots.Length; } }
        public Vector2 GetDotPosition(int index)
        {
            return sdDots[index].vLocation;
        }
        


        /// <summary>
        /// Radii grow linearly from minRadius at dot 0 to maxRadius at the last dot, and the row is
        /// centred horizontally at 82.5% of the reference height.
        /// </summary>
        void MakeAndPrepareDots(int count, float maxRadius, float minRadius)
        {
            float[] fScoreWeightages = new float[count];
            for (int i = 0; i < count; i++)
                fScoreWeightages[i] = 1.0f / count; // assign equal weightage

            float fOuterSpacing = 6;
            float posY = 0.825f * Sengine.ReferenceScreenRes.Y;
            float startPoint = Sengine.ReferenceScreenRes.X * 0.5f;
            float maxCt = count - 1;
            float[] radiusArray = new float[count];
            for (int i = 0; i < count; i++)
                radiusArray[i] = MathHelper.Lerp(minRadius, maxRadius, i / maxCt);

          
            sdDots = new SwipeDot[count];

            // Row width is every diameter plus a 6 px gap between neighbours; with 12 dots that
            // makes 11 gaps once the trailing gap is removed.
            float totalLength = 0;
            for (int i = 0; i < sdDots.Length; i++)
                totalLength += radiusArray[i] * 2 + fOuterSpacing;
            totalLength -= fOuterSpacing; // last gap is not required

            // Starts at the row's left edge plus the last dot's radius, so the last dot's centre
            // comes first.
            float posX = (Sengine.ReferenceScreenRes.X - totalLength) * 0.5f + radiusArray[count - 1];
            // Placing dots from the last index down puts the last dot leftmost and dot 0
            // rightmost, which is the order a right-to-left swipe meets them.
            for (int i = count - 1; i >= 0; i--)
            {
                sdDots[i] = new SwipeDot(posX, posY, radiusArray[i], fScoreWeightages[i], SWIPE_DOT_THRESHOLD);
                sdDots[i].fAdditionalScale = sdDots[i].fAdditionalTargetScale = SMALL_DOT_SCALE;
                if (i > 0)
                    posX += fOuterSpacing + radiusArray[i] + radiusArray[i - 1];

                if (i == 0)
                    RightMostPos = sdDots[i].vLocation;
            }
        }

        /// <summary>
        /// Clears the static bGradable flag, so ComputeScore returns 0 for every dot until
        /// ExpandAllDots runs.
        /// </summary>
        public void ShrinkAllDots()
        {
            SwipeDot.bGradable = false;
            foreach (SwipeDot dot in sdDots)
            {
                dot.fAdditionalTargetScale = SMALL_DOT_SCALE;
                dot.fAdditionalTargetScaleDelay = -1;
            }
        }
        /// <summary>
        /// Draw shows a dot at full alpha only while its target scale is exactly 1, so expanding
        /// also brightens the dots.
        /// </summary>
        public void ExpandAllDots()
        {
            SwipeDot.bGradable = true;
            for (int i = 0; i < sdDots.Length; i++)
            {
                sdDots[i].fAdditionalTargetScale = 1;
            }
        }
        /// <summary>
        /// Picks a random wave: hump count between the min and max times π as frequency, a random
        /// phase in 0 to 2π, and a random amplitude. Each dot's fPhaseAngle is really a time, from
        /// tStart at dot 0 to tEnd at the last dot by X position; with a beat of 2 that is 1.0 s to
        /// 2.0 s.
        /// </summary>
        public void ChangePattern()
        {
            float wavyFactor = 3.14159f * MathHelper.Lerp(TOTAL_HUMPS_MIN, TOTAL_HUMPS_MAX, (float)Rnd.NextDouble());
            float phaseAngle = (float)(Rnd.NextDouble() * 2 * Math.PI);
            float tStart = 0.5f * fCurrBeatTime;
            float tEnd = fCurrBeatTime;


            // Draw uses this as the start of the hand's travel; it matches Play's fAnimOffset only
            // when both ran with the same beat time.
            fSwipeStartTime = tStart;
            fWaveAmplitude = MathHelper.Lerp(WAVE_AMPLITUDE_MIN, WAVE_AMPLITUDE_MAX, (float)Rnd.NextDouble());
            fWavyFactor = wavyFactor;
            fPhaseShift = phaseAngle;

            int dotCount = sdDots.Length;
            float leftMostX = sdDots[0].vLocation.X;
            float rightMostX = sdDots[dotCount - 1].vLocation.X;
            float xRange = rightMostX - leftMostX;
            for (int i = 0; i < dotCount; i++)
            {
                float currXRatio = (sdDots[i].vLocation.X - leftMostX) / xRange;
                sdDots[i].fPhaseAngle = tStart + (currXRatio * (tEnd - tStart));
                GetSwipePathAtTime(sdDots[i].fPhaseAngle, out sdDots[i].fTargetPosY);
            }

        }

        public void BlinkRearEnd()
        {
            // Dot 0 is the first dot a swipe reaches.
            sdDots[0].bToBlink = true;
        }
        public void StopBlinkingRearEnd()
        {
            sdDots[0].bToBlink = false;
            sdDots[0].ResetBlinkElapsed();
        }

        public void SetBeatTime(float beatTime)
        {
            fCurrBeatTime = beatTime;
        }
        /// <summary>
        /// Desired times run from half of boomTiming to boomTiming. The trail starts from the same
        /// elapsed value as the bar, so both clocks stay comparable.
        /// </summary>
        public void Play(float elapsed,float boomTiming = 1.0f)
        {
            
            bStartAction = true;
            fAnimOffset = 0.5f * boomTiming;
            fCurrBeatTime = boomTiming;
            fElapsed = elapsed;

            int dotCount = sdDots.Length;
            ComputeDesiredTimings(fAnimOffset, boomTiming);

            qDotTrail.Enqueue(new DotAnimTrail(fElapsed, sdDots, true, this)); // create a new trail
        }
        public bool HasSwipeEvents()
        {
            return qDotTrail.Count > 0;
        }

        // computes the desired times of each swipebar dot
        void ComputeDesiredTimings(float startTime, float endTime)
        {
            int len = sdDots.Length;
            float xBegin = sdDots[0].vLocation.X;
            float xEnd = sdDots[len - 1].vLocation.X;
            float netXrange = xEnd - xBegin;
            float netTrange = endTime - startTime;
            for (int i = 0; i < len; i++)
            {
               
                float currX = sdDots[i].vLocation.X;
                sdDots[i].fDesiredTime = startTime + (currX - xBegin) / netXrange * netTrange;
            }
        }
        
        // if there's interruptions, the queue has to be cleared
        public void ClearSwipeQueue()
        {
            qDotTrail.Clear();
            StopBlinkingRearEnd();
        }

        /// <summary>
        /// colored and total come from whichever trail is enumerated last; total starts at 1 so the
        /// division still has a non-zero divisor when the queue is empty.
        /// </summary>
        void DoFlashingAndInput(float DeltaTime,TouchInput input)
        {
            int colored = 0;
            int total = 1; // avoid division by zero
            foreach (DotAnimTrail t in qDotTrail)
            {
               
                t.Update(DeltaTime, input);
                colored = t.coloredDots; // update coloured dot count
                total = t.sdDots.Length;
                
            }
            if (SwipingCallback != null && colored > 0)
            {
               
                SwipingCallback.Invoke(colored / (float)total);
            }
            // Enumerates a snapshot because Dequeue during enumeration of the queue itself would
            // invalidate the enumerator. Trails leave strictly in order, and the first unfinished
            // one stops the loop even if later ones have finished.
            foreach (DotAnimTrail t in qDotTrail.ToList())
            {
               
                if (t.IsFinished())
                {
                    DotAnimTrail temp = qDotTrail.Dequeue();
                    // CompileScore fires SwipeCallback itself; the returned value is not used
                    // here.
                    float score = temp.CompileScore(); // call after finish

                    // Every finished trail shrinks all dots, disables grading and wipes their
                    // scores and colours.
                    ResetAllDots();
                    if (CompletedSwipeCallback != null)
                        CompletedSwipeCallback.Invoke();
                }
                else
                {
                    break;
                }
            }
        }

        public void Update(float DeltaTime, TouchInput input)
        {
            fElapsed += DeltaTime;
            // Trails are graded against dot positions from the previous frame, before the wave and
            // tweening move them.
            DoFlashingAndInput(DeltaTime,input);
            fPhaseShift += WAVE_SPEED * DeltaTime;
            for (int i = 0; i < sdDots.Length; i++)
            {
                sdDots[i].Update(DeltaTime);
                GetSwipePathAtTime(sdDots[i].fPhaseAngle, out sdDots[i].fTargetPosY);
            }

            int len = sdDots.Length;
            // Each dot points at the next one, so arrows follow the wave; the last dot copies its
            // neighbour, which needs at least two dots.
            for (int i = 0; i < len - 1; i++)
            {
                sdDots[i].vDir = sdDots[i + 1].vLocation - sdDots[i].vLocation;
                sdDots[i].vDir.Normalize();
            }
            sdDots[len - 1].vDir = sdDots[len - 2].vDir;

            RightMostPos.Y = sdDots[0].vLocation.Y;

            oHandSprite.UpdateHand(DeltaTime);
            // Show and Hide run only when the state changes, so the fade is not restarted every
            // frame.
            if (!IsPlayerHandAtDesiredSpot(input))
            {
                if (!bDrawHand)
                {
                    bDrawHand = true;
                    oHandSprite.Show();
                }
                
            }
            else
            {
                if (bDrawHand)
                {
                    bDrawHand = false;
                    oHandSprite.Hide();
                }
                
            }
        }
        public void ResetAllDots()
        {
            ShrinkAllDots();
            foreach (SwipeDot s in sdDots)
                s.Reset();
        }
        public void ForceCurrScaleToTargetValue()
        {
            bStartAction = false;
            foreach (SwipeDot dot in sdDots)
                dot.fAdditionalScale = dot.fAdditionalTargetScale;
        }

        /// <summary>
        /// Returns true when no guidance is needed. Fully graded dots win first; no touch means
        /// false; a touch at negative X between 35% and 100% of the beat time (0.7 s to 2.0 s for a
        /// beat of 2) means false; outside half-beat to beat means true; otherwise the touch must
        /// be within 150 px of the oldest trail's next dot to flash.
        /// </summary>
        public bool IsPlayerHandAtDesiredSpot(TouchInput input)
        {
            // all dots are graded
            bool allDotsGraded = true;
            foreach (SwipeDot dot in sdDots)
            {
                if (!dot.bGraded)
                {
                    allDotsGraded = false;
                    break;
                }
            }
            if (allDotsGraded)
                return true;

            // no touch data
            if (input.MultiTouchTouchLocations.Length == 0)
                return false;

            Vector2 currSwipePos = input.MultiTouchTouchLocations[0];

            // hand away from screen (player already not swiping, too late to react)
            if (fElapsed > fCurrBeatTime * SWIPE_DOT_THRESHOLD && fElapsed < fCurrBeatTime && currSwipePos.X < 0)
                return false;


            // animation has not begun, or no action to grade
            if (fElapsed < fCurrBeatTime * 0.5f || fElapsed > fCurrBeatTime)
                return true;

            // user has started and still in "swipe zone"
            if(bStartAction && qDotTrail.Count > 0)
            {
                int back = qDotTrail.First().iCurrFlashIndex; // gets the rear-most dot
                // Every dot has already flashed, so there is no target left to compare against.
                if (back >= sdDots.Length)
                    return true;

                if ((currSwipePos - sdDots[back].vLocation).LengthSquared() > 150 * 150)
                    return false;
            }

            return true; // animation OR swiping not near the back dot
        }

        public void Draw(SpriteBatch pointspritebatch, SpriteBatch bilinearSpriteBatch, SpriteBatch frontlayerpointspritebatch)
        {

            // Draw dimmed dots first, for masking purposes
            foreach (SwipeDot t in sdDots)        
                t.DrawCircle(bilinearSpriteBatch, t.fAdditionalScale, t.fAdditionalTargetScale == 1 ? 1 : SMALL_DOT_ALPHA);

            


            // Draw remaining dots
            if (qDotTrail.Count > 0)
            {

                float offset = 0;
                // On Android the drawn time runs 0.1 s ahead of the bar's clock.
                if (Flags.PlatformIsAndroid)
                    offset = 0.1f;
                float currElapsed = fElapsed + offset; // offset to account for slightly late trail
                if (currElapsed > fCurrBeatTime)
                {
                    currElapsed = fCurrBeatTime;
                }

                float leftMostX = sdDots[0].vLocation.X;
                float rightMostX = sdDots[sdDots.Length - 1].vLocation.X;
                float targetTRange = fCurrBeatTime - fSwipeStartTime;
                float hitTime = fCurrBeatTime;
                // Linear in time from dot 0's X at fSwipeStartTime to the last dot's X at the beat
                // time; with start 1, beat 2 and time 1.5 it lies halfway between them.
                float xHitPos = (hitTime - currElapsed) / targetTRange * leftMostX + (currElapsed - fSwipeStartTime) / targetTRange * rightMostX;


                if (bStartAction)
                {
                    float posX = xHitPos;
                    float posY = 0;
                    // Before fSwipeStartTime the interpolation runs past dot 0, so the hand is
                    // held at most 80 px beyond it.
                    posX = posX > leftMostX + 80 ? leftMostX + 80 : posX;
                    GetSwipePathAtTime(currElapsed, out posY);
                    oSwipeLine.vLocation.Y = posY;
                    // During the first 30% of the beat the hand rests on the last dot instead.
                    if (currElapsed < 0.3f * fCurrBeatTime)
                    {
                        posX = sdDots[sdDots.Length - 1].vLocation.X;
                        posY = sdDots[sdDots.Length - 1].vLocation.Y;

                    }

                    oHandSprite.SetLocation(posX, posY);

                    // The line uses the unclamped X and the wave's Y at the current time.
                    oSwipeLine.vLocation.X = xHitPos;
                    oSwipeLine.DrawLine(bilinearSpriteBatch);
                    oHandSprite.DrawHand(frontlayerpointspritebatch);
                }
            }
        }
    }
}
