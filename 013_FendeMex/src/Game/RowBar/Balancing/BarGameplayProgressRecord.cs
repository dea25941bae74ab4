/*
 * Holds the running state of a row bar session, which the balancing classes read when they build
 * each bar. DoAction must be called once per stroke with the zone that was hit. It updates
 * streaks, miss counts, the scroll speed multiplier, the perfect block and the zone chain, and the
 * zone width rules use these on the next bar.
 */
namespace FendeMex.Game.RowBar.Balancing
{
    using FendeMex.Boats;
    using FendeMex.Economy;

    class BarGameplayProgressRecord
    {
        public int ConsecutiveGoods = 0;
        public int ConsecutivePerfects = 0;
        public int ConsecutiveMisses = 0;

        public int LastBigArrowDrop = 0;

        public int TotalStrokes = 0;
        public int TotalMissedStrokes = 0;
        public int StrokesSinceLastMiss = 0;
        public float CurrentScrollSpeedMultipler;
        public float MaximumSpeedMultiplier;
        /// <summary>
        /// While this is positive no perfect zone is offered, and it only counts down on strokes
        /// that are not misses.
        /// </summary>
        public int BlockPrfectsForThisLong = 0;

        public TargetZone LastTargetZoneHit;
        public int LastTargetZone_TargetZoneChain = 0;


        public BarGameplayProgressRecord(BoatType boattype)
        {
            LastTargetZoneHit = TargetZone.None;
            BlockPrfectsForThisLong = 0;
            CurrentScrollSpeedMultipler = 1;
            // The speed multiplier starts at 1 and is eased towards this per-boat ceiling on each
            // hit.
            MaximumSpeedMultiplier = MarkerScrollSpeedData.GetMaximumScrollSpeedMultiplier(boattype);
        }

        public void DoAction(TargetZone targetzone, bool StartTheboost, bool IsLandBattleMode = false)
        {
            TotalStrokes++;

            if (targetzone == TargetZone.PerfectRow || targetzone == TargetZone.UpgradedNormalRow_NowPerfect)
            {
                ConsecutivePerfects++;
            }
            else
            {
                ConsecutivePerfects = 0;
            }

            if (targetzone != TargetZone.Miss)
            {
                ConsecutiveMisses = 0;
                StrokesSinceLastMiss++;
                // This advances from the current value, so the multiplier accumulates and moves
                // towards the maximum on a long streak.
                CurrentScrollSpeedMultipler += (MaximumSpeedMultiplier - CurrentScrollSpeedMultipler) * 0.05f;
                // A positive perfect block goes down by one below on each hit.
            }
            else
            {
                // A miss drops the speed straight back to 1. With a ceiling of 2, hits raise it to
                // 1.05 and then 1.0975.
                CurrentScrollSpeedMultipler = 1;
                TotalMissedStrokes++;
                ConsecutiveMisses++;
            }

            if (BlockPrfectsForThisLong > 0 && targetzone != TargetZone.Miss)
            {
                BlockPrfectsForThisLong--;
            }




            // After a miss the chain restarts. LastTargetZoneHit is set to the new zone, so the
            // check below matches and the chain becomes 1, or stays 0 while the tutorial flag
            // blocks chains.
            if (LastTargetZoneHit == TargetZone.Miss)
            {
                LastTargetZone_TargetZoneChain = 0;
                LastTargetZoneHit = targetzone;
            }
            // Hitting the same zone twice in a row grows the chain, and a different zone restarts
            // it at 1 even under the tutorial flag.
            if (LastTargetZoneHit == targetzone)
            {
                if (!TutorialForcedItems.SpecialFlagForTutorial_LandBattle_BlockChains)
                {
                    LastTargetZone_TargetZoneChain++;
                }
            }
            else
            {
                LastTargetZone_TargetZoneChain = 1;
                LastTargetZoneHit = targetzone;
            }
        }
    }
}
