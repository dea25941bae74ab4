/*
 * Decides whether the next bar gets a perfect zone and how wide it is. No perfect zone is offered
 * during the first 5 strokes or while the record's perfect block is positive, and the width is
 * returned as 0 in those cases. Otherwise a streak of perfects shrinks the zone, and only a player
 * with no current streak gets the hero bonus.
 */
namespace FendeMex.Game.RowBar.Balancing
{
    using FendeMex.Boats;
    using FendeMex.HeroInfo;

    class Balancing_PerfectTargetZone
    {
        internal static bool WillThisHavePerfect(ref float PerfectWidth, BoatType boattype, BarGameplayProgressRecord progressrecord)
        {
            bool WillThisHavePerfect = true;
            if (progressrecord.BlockPrfectsForThisLong > 0 || progressrecord.TotalStrokes < 5)
            {
                WillThisHavePerfect = false;
                PerfectWidth = 0;
            }
            else
            {
                PerfectWidth = RowBarData.FullBarLength * RowBarData.BaseValueForPerfect;
                // Checked from the longest streak down: 1 perfect leaves 85 percent of the base
                // width, 2 leave 75, 3 leave 50, and 4 or more leave 30 percent.
                if (progressrecord.ConsecutivePerfects > 3)
                {
                    PerfectWidth = PerfectWidth * 0.3f;
                }
                else if (progressrecord.ConsecutivePerfects > 2)
                {
                    PerfectWidth = PerfectWidth * 0.5f;
                }
                else if (progressrecord.ConsecutivePerfects > 1)
                {
                    PerfectWidth = PerfectWidth * 0.75f;
                }
                else if (progressrecord.ConsecutivePerfects > 0)
                {
                    PerfectWidth = PerfectWidth * 0.85f;
                }
                else
                {
                    if (HeroActiveSpecialsData.BiggerBoostZone_PercentBigger > 0)
                    {
                        PerfectWidth = PerfectWidth + (PerfectWidth * (HeroActiveSpecialsData.BiggerBoostZone_PercentBigger * 0.01f));
                    }
                }
            }

            return WillThisHavePerfect;
        }
    }
}
