/*
 * Runs several float lerpers that start one after another. Each lerper waits out its slot in
 * Delays before UpdateArrayLerpers begins advancing it.
 */
namespace SEngine.Lerp
{
    public class LerpHandler_FloatArray
    {
        public LerpHandler_Float[] arrayoflerpers;

        float[] Delays;

        public LerpHandler_FloatArray(int NumberOfLerpers, float DelayBetweemStarts, float Start, float End, float Speed = 3)
        {
            this.arrayoflerpers = new LerpHandler_Float[NumberOfLerpers];
            Delays = new float[NumberOfLerpers];

            for (int i = 0; i < NumberOfLerpers; i++)
            {
                // Start offsets grow by index: 3 lerpers with 0.1 between starts wait 0, 0.1 and
                // 0.2.
                Delays[i] = DelayBetweemStarts * i;
                arrayoflerpers[i] = new LerpHandler_Float();
                arrayoflerpers[i].SetLerp(true, Start, End, Speed);
            }
        }

        public void ForceComplete()
        {
            for (int i = 0; i < arrayoflerpers.Length; i++)
            {
                // Setting both start and end to the current target makes each lerper finish at
                // once.
                arrayoflerpers[i].SetLerp(true, arrayoflerpers[i].TargetValue, arrayoflerpers[i].TargetValue);
            }
        }
        
        /// <summary>
        /// Writes each lerper's own Delay, which is separate from the Delays array that the
        /// constructor filled and that UpdateArrayLerpers counts down.
        /// </summary>
        public void LerpOff(float DelayBetweenEach, int HoldThisButton = -1, float HoldThisForThisLong = -1, float Target = 1, float SpeedOff = 3.5f)
        {
            int countForDelays = 0;
            for (int i = 0; i < arrayoflerpers.Length; i++)
            {
                arrayoflerpers[i].SetLerp(false, 0, Target, SpeedOff, true);
                if (HoldThisButton != i)
                {
                    // The held index does not use up a delay slot: with 4 lerpers, held index 1
                    // and 0.1 between them, the delays are 0, held, 0.1 and 0.2.
                    arrayoflerpers[i].Delay = countForDelays * DelayBetweenEach;
                    countForDelays++;
                }
                else
                {
                    arrayoflerpers[i].Delay = HoldThisForThisLong;
                }
            }
        }

        public bool IsComplete()
        {
            bool toreturn = true;
            for (int i = 0; i < arrayoflerpers.Length; i++)
            {
                // Uses exact float equality, so a lerper counts as done only when Value equals
                // TargetValue exactly.
                if (arrayoflerpers[i].TargetValue != arrayoflerpers[i].Value)
                {
                    toreturn = false;
                }
            }
            return toreturn;
        }

        public void UpdateArrayLerpers(float DeltaTime)
        {
            for (int i = 0; i < arrayoflerpers.Length; i++)
            {
                if (Delays[i] <= 0)
                {
                    arrayoflerpers[i].UpdateLerpHandler(DeltaTime);
                }
                else
                {
                    // Any time left over in the frame that this countdown goes past zero is not
                    // passed on to the lerper.
                    Delays[i] -= DeltaTime;
                }
            }
        }
    }
}
