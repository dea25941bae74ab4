/*
 * Decides from the total stroke count whether the next bar gets an easy zone. It always sets the
 * easy width to the fixed base share of the bar, even when the answer is no. Fewer strokes mean
 * easy zones come more often, and the choice follows a fixed pattern by stroke count until past
 * 100 strokes, where it becomes a random roll.
 */
namespace FendeMex.Game.RowBar.Balancing
{
    using FendeMex.Boats;

    class Balancing_EasyTargetZone
    {
        internal static bool WillThisHaveAnEasy(ref float PerfectWidth, BoatType boattype, BarGameplayProgressRecord progressrecord)
        {
            bool WillThisHaveAnEasy = false;
            // Tiers are checked from the top, so exactly 100 strokes falls under the over-80 rule.
            // Past 100 the chance is 1 in 25, since Next(0, 25) yields 0 to 24.
            if (progressrecord.TotalStrokes > 100)
            {
                if (Game1.Rnd.Next(0, 25) == 0)
                {
                    WillThisHaveAnEasy = true;
                }
            }
            else if (progressrecord.TotalStrokes > 80)
            {
                if (progressrecord.TotalStrokes % 6 == 0)
                {
                    WillThisHaveAnEasy = true;
                }
            }
            else if (progressrecord.TotalStrokes > 50)
            {
                if (progressrecord.TotalStrokes % 4 == 0)
                {
                    WillThisHaveAnEasy = true;
                }
            }
            else if (progressrecord.TotalStrokes > 20)
            {
                if (progressrecord.TotalStrokes % 3 == 0)
                {
                    WillThisHaveAnEasy = true;
                }
            }
            else
            {
                // At 20 strokes or fewer every even count qualifies, including the very first bar
                // at 0 strokes.
                if (progressrecord.TotalStrokes % 2 == 0)
                {
                    WillThisHaveAnEasy = true;
                }
            }


            PerfectWidth = RowBarData.FullBarLength * RowBarData.BaseValueForEasy;
            return WillThisHaveAnEasy;
        }
    }
}
