/*
 * Precomputes a geometric multiplier table in which entry k holds CurveValue / 100 raised to the
 * power k, for k from 0 up to CurveContainer.MaxBuildingsInCurve - 1, together with a truncated
 * ulong copy. GetValue returns the double and flags entries whose truncated value exceeds 1000, so
 * callers can switch to integer arithmetic.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Spring.Comms;
using SEngine;
using SEngine.Localization;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex
{
    class Curve
    {
        public int CurveValue;
        decimal baseMultiplier;

        private List<CurveEntry> curveentries;

        public Curve(int _CurveValue)
        {
            CurveValue = _CurveValue;
            curveentries = new List<CurveEntry>();

            // The factor is computed in float, so 115 gives about 1.15. The table then starts 1,
            // 1.15, 1.3225, with rounded values 1, 1, 1.
            double multiplicand = CurveValue * 0.01f;

            double storedvalue = 1;
            for (int index = 0; index < CurveContainer.MaxBuildingsInCurve; index++)
            {
                CurveEntry entry = new CurveEntry();
                entry.ThisCurveValue = storedvalue;
                // The cast truncates; values beyond the range of ulong are held at
                // ulong.MaxValue.
                entry.ThisCurveRoundedValue = storedvalue >= ulong.MaxValue ? ulong.MaxValue : (ulong)storedvalue;

                storedvalue *= multiplicand;

                curveentries.Add(entry);
            }
        }

        public double GetValue(int CurveIndex, out bool GetAsuLong)
        {
            GetAsuLong = false;
            double ret = curveentries[CurveIndex].ThisCurveValue;
            ulong rounded = curveentries[CurveIndex].ThisCurveRoundedValue;
            if (rounded > 1000)
                GetAsuLong = true;

            return ret;
        }

        public ulong GetValueAsuLong(int CurveIndex)
        {
            ulong ret = curveentries[CurveIndex].ThisCurveRoundedValue;

            return ret;
        }
    }
}
