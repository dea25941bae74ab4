/*
 * Caches one Curve per distinct CurveValue and turns a purchase count into a cost by scaling a
 * base cost with the curve's multiplier at that count. Any exception inside the lookup, including
 * a ulong overflow or a negative count, returns ulong.MaxValue.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Spring.Comms;
using SEngine;
using SEngine.Localization;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex
{
    class CurveContainer
    {
        internal static int MaxBuildingsInCurve = 99999;

        private List<Curve> curves;
        public CurveContainer()
        {
            curves = new List<Curve>();

        }

        /// <summary>
        /// Scans for the first curve with this value and returns its index. Otherwise it builds a
        /// new Curve, which fills its whole table at once, and returns the index of the appended
        /// entry.
        /// </summary>
        private void TryToAddCurve(int CurveValue, ref int ArrayIndex)
        {
            bool CurveAlreadyStored = false;

            for (int i = 0; i < curves.Count; i++)
            {
                if (curves[i].CurveValue == CurveValue && !CurveAlreadyStored)
                {
                    CurveAlreadyStored = true;
                    ArrayIndex = i;
                }
            }

            if (!CurveAlreadyStored)
            {
                Curve curve1 = new Curve(CurveValue);

                curves.Add(curve1);
                ArrayIndex = curves.Count - 1;
            }
        }

        public ulong GetCost(int BuldingsPurcahsedSoFar, int CurveValue, ulong BaseCost)
        {
            int location = BuldingsPurcahsedSoFar;
            int IndexOfCurve = 0;

            TryToAddCurve(CurveValue, ref IndexOfCurve);

            try
            {

                if (location < MaxBuildingsInCurve)
                {

                    bool CostIsQuiteLarge;
                    var thismultiplier = curves[IndexOfCurve].GetValue(location, out CostIsQuiteLarge);

                    // The higher the cost gets, the more we simply round the cost to a larger unit to make it simple on the eyes!


                    if (!CostIsQuiteLarge)
                    {
                        // Small multipliers use double arithmetic and truncate. For example, base
                        // cost 100 at curve value 115 after 3 purchases gives about 152.09,
                        // returned as 152.
                        double number = BaseCost * thismultiplier;

                        return (ulong)number;
                    }
                    else
                    {
                        // Above 1000, the multiplier's integer part is used with checked
                        // multiplication, so an overflow throws and the catch returns
                        // ulong.MaxValue.
                        return checked(BaseCost * curves[IndexOfCurve].GetValueAsuLong(location));
                    }
                }
                else
                {
                    bool CostIsQuiteLarge;

                    // Counts at or past the table end reuse its last entry, and a zero result
                    // there is reported as ulong.MaxValue.
                    ulong number = (ulong)(BaseCost * curves[IndexOfCurve].GetValue(MaxBuildingsInCurve - 1, out CostIsQuiteLarge));

                    if (CostIsQuiteLarge)
                        return checked(BaseCost * curves[IndexOfCurve].GetValueAsuLong(MaxBuildingsInCurve - 1));
                    else
                    {
                        if (number == 0)
                        {
                            number = ulong.MaxValue;
                        }

                        return number;
                    }
                }
            }
            catch
            {
                return ulong.MaxValue;
            }
        }
    }
}
