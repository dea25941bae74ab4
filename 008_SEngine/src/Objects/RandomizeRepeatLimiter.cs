using System;
using System.Collections.Generic;

namespace SEngine.Objects
{
    /// <summary>
    /// Picks random indices below a count without repeating any of the last RepeatLimit picks
    /// (at most count - 1 of them), so lines of dialogue don't come up twice in a row.
    /// </summary>
    public class RandomizeRepeatLimiter
    {
        /// <summary>
        /// Picks since each index was last chosen.
        /// </summary>
        public int[] Age;
        int RepeatLimit;

        public RandomizeRepeatLimiter(int Count, int RepeatLimit)
        {
            Age = new int[Count];
            for (int i = 0; i < Count; i++)
                Age[i] = int.MaxValue;
            this.RepeatLimit = Math.Min(RepeatLimit, Count - 1);
        }

        public int GetNextIndex(Random Rnd)
        {
            List<int> allowed = new List<int>();
            for (int i = 0; i < Age.Length; i++)
                if (Age[i] >= RepeatLimit)
                    allowed.Add(i);
            int pick = allowed[Rnd.Next(allowed.Count)];
            for (int i = 0; i < Age.Length; i++)
                if (Age[i] != int.MaxValue)
                    Age[i]++;
            Age[pick] = 0;
            return pick;
        }
    }
}
