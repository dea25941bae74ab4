/*
 * Gives the width of the normal target zone and widens it as consecutive misses pile up.
 */
namespace FendeMex.Game.RowBar.Balancing
{
    using System;
    using FendeMex.Boats;

    class Balancing_NormalTargetZone
    {
        internal static float GetWidthForNormalTargtZone(BoatType boattype, BarGameplayProgressRecord progressrecord)
        {          

            //minor change, there are 0 misses at beginning of the bar
            float CalculateTargetZonesWidth = RowBarData.FullBarLength * RowBarData.BaseValueForNormal;
            // Each miss past the first adds 10 percent of the base width, capped at 100 percent.
            // So 3 misses give 1.2 times the base, and 11 or more give double.
            if (progressrecord.ConsecutiveMisses > 1)
            {
                CalculateTargetZonesWidth = CalculateTargetZonesWidth + (Math.Min(1, ((float)progressrecord.ConsecutiveMisses - 1) * 0.1f) * (RowBarData.FullBarLength * RowBarData.BaseValueForNormal));
            }

            return CalculateTargetZonesWidth;
        }
    }
}
