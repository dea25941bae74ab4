/*
 * Walks a BackgroundTypePair table as X grows, returning each entry's terrain value once and -1
 * between changes.
 */
namespace FendeMex.WorldLayout.BackgroundData
{
    class BackgroundDataHandler
    {
        float NextDistanceTheshold;
        int CurrentIndex;
        BackgroundTypePair[] BGData;
        public bool WorldIsComplete;

        public BackgroundDataHandler()
        {

        }
        public void InitializeBackgroundDataHandler(BackgroundTypePair[] _BGData)
        {
            WorldIsComplete = false;

            CurrentIndex = 0;
            BGData = _BGData;
            NextDistanceTheshold = 0;

        }

        /// <summary>
        /// InitializeBackgroundDataHandler must be called first. The threshold starts at zero, so
        /// the first call with X at or above 0 returns entry 0. Each later entry comes when X
        /// reaches the previous entry's stop, at most one per call even if X jumps past several
        /// stops. Reaching the last stop sets WorldIsComplete, and every call after that returns
        /// -1.
        /// </summary>
        public int UpdateBackgroundDataHandler(float XPos)
        {
            var indexToConstructPooled = -1;
            if (XPos >= NextDistanceTheshold)
            {
                if (!WorldIsComplete)
                {
                    if (CurrentIndex >= BGData.Length)
                    {
                        WorldIsComplete = true;
                    }
                    else
                    {
                        indexToConstructPooled = BGData[CurrentIndex].TypeOfEnvironmentAsInt;
                        NextDistanceTheshold = BGData[CurrentIndex].StopingXpositionInWorld;
                        CurrentIndex++;
                    }
                }
            }

            return indexToConstructPooled;
        }
    }
}
