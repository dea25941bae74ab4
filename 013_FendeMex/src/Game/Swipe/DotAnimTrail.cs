/*
 * Tracks one swipe attempt over the bar's shared dot array. Each update advances its clock, grades
 * the first touch point against every dot, flashes dots in order as their desired times come up,
 * and fires the bar's MidSwipeCallback once the first dot's time has passed. SwipeBar creates it
 * in Play after setting the dots' desired times, updates it every frame, and once IsFinished is
 * true calls CompileScore, which reports the weighted average through the bar's SwipeCallback.
 * Grading writes straight into the SwipeDot objects, so every queued trail sees the same dot
 * state.
 */
using Microsoft.Xna.Framework;
using SEngine.Input;

namespace FendeMex.Game.Swipe
{
    class DotAnimTrail
    {
        public float fElapsed = 0;
        public SwipeDot[] sdDots;
        public int iCurrFlashIndex = 0;
        public bool bCheckInput = true;
        public int coloredDots = 0;
        private SwipeBar sbBarRef;
        public DotAnimTrail(float elapsed, SwipeDot[] dots, bool checkInput, SwipeBar swipeBar)
        {
            fElapsed = elapsed;
            sdDots = dots;
            bCheckInput = checkInput;
            sbBarRef = swipeBar;
            // The trail ends 0.1 s after the last dot's desired time, so those times must already
            // be computed and the array must not be empty.
            endingTime = dots[dots.Length - 1].fDesiredTime + 0.1f;
        }
        private float endingTime = 0;
        /// <summary>
        /// 0 until the first dot's desired time has passed; 1 for exactly one update after
        /// MidSwipeCallback fires; then 2, so the callback fires once per trail.
        /// </summary>
        private int iState = 0;
        public bool IsFinished()
        {
            return fElapsed >= endingTime;            
        }
        public void DoInputCheck(TouchInput input)
        {
            if (input.MultiTouchTouchLocations.Length == 0)
                return;
            Vector2 touchPos = input.MultiTouchTouchLocations[0];
            // Recounted from scratch each call; PenaliseSkippedDots adds the dots it marks during
            // the same pass.
            coloredDots = 0;
            for(int i=0;i<sdDots.Length;i++)
            {
                SwipeDot dot = sdDots[i];
                // Returns the stored score for an already graded dot and 0 while grading is
                // globally disabled.
                float s = dot.ComputeScore(fElapsed, touchPos.X, touchPos.Y);
                // if dots are missed, penalise all dots behind this one.
                if (s > 0)
                {
                    coloredDots++;
                    // Once dot i scores, every earlier dot still ungraded counts as skipped; for
                    // example, hitting dot 3 first marks dots 0 to 2 red with score 0.
                    if (i > 0)
                        PenaliseSkippedDots(i - 1);
                }
                else if (dot.bGraded)
                {
                    coloredDots++;
                    if (i > 0)
                        PenaliseSkippedDots(i - 1);
                }
                
            }
        }
        /// <summary>
        /// Marks each ungraded dot from index 0 to lastIndexToCheck as a red miss, so the same dot
        /// is never penalised twice.
        /// </summary>
        private void PenaliseSkippedDots(int lastIndexToCheck)
        {
            for (int i = 0; i <= lastIndexToCheck; i++)
            {
                SwipeDot dot = sdDots[i];
                if (!dot.bGraded)
                {
                    dot.cColor = Color.Red;
                    dot.bGraded = true;
                    dot.fScore = 0;
                    coloredDots++;
                }
            }
        }
        /// <summary>
        /// Weighted average of the dot scores; SwipeBar gives each of its 12 dots weight 1/12, so
        /// six dots at 1.0 and six at 0 give 0.5.
        /// </summary>
        public float CompileScore()
        {
            float totalScore = 0;
            float totalWeights = 0;
            // computer weighted average score
            foreach (SwipeDot dot in sdDots)
            {
                totalScore += dot.fScore * dot.fScoreWeightage;
                totalWeights += 1 * dot.fScoreWeightage;
            }

            float finalScore = totalScore / totalWeights;
            if(sbBarRef.SwipeCallback != null)
                sbBarRef.SwipeCallback(finalScore);
           return finalScore;
        }
        public void Update(float DeltaTime,TouchInput input)
        {
            fElapsed += DeltaTime;
            if(bCheckInput)
                DoInputCheck(input);
            if (iCurrFlashIndex < sdDots.Length)
            {
                // Flashes at most one dot per update, starting about one frame before that dot's
                // desired time.
                if (fElapsed >= sdDots[iCurrFlashIndex].fDesiredTime - 0.01667f) // about one frame at 60Hz
                {
                    sdDots[iCurrFlashIndex].Flash();
                    iCurrFlashIndex++;
                }
                // The state machine runs only while dots are still left to flash.
                if(iState == 0)
                {
                    if (fElapsed > sdDots[0].fDesiredTime)
                    {
                        iState = 1;
                        if (sbBarRef.MidSwipeCallback != null)
                            sbBarRef.MidSwipeCallback();
                    }
                }
                else if(iState == 1)
                {
                    // The value 2 is not read anywhere here.
                    iState = 2;
                }
            }
        }
    }
}
