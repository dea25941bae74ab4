/*
 * Turns a progress value from 0 to 1 into eased or wave-shaped values built from sine and cosine.
 * GetCustomCurve and GetCustomCurve_Zero_One_Zero pick a curve by SinCurveType; the second first
 * mirrors inputs past 0.5 so the result rises and falls back. GetWave_Zero_One_Zero gives rising
 * and falling shapes chosen by WaveShape. Linear_WithEaseOutQuarter goes through
 * LinearThenEaseOut, which joins a straight piece to a sine ease-out at matching slope and scales
 * the whole to end at 1.
 */
using System;
using Microsoft.Xna.Framework;

namespace SEngine
{
    public class SinCurves
    {
        public static float GetCustomCurve(float DistanceThroughZeroToOne, SinCurveType curveType)
        {
            float Return = 0;

            // Any SinCurveType without a case here, SmoothCurve among them, falls through and
            // returns 0. Special_ZeroOneZero gives the same ease-out as EaseOut.
            switch (curveType)
            {
                case SinCurveType.EaseIn:
                    return GetEaseinCurveValue(DistanceThroughZeroToOne);
                case SinCurveType.EaseInAndOut:
                    return GetEaseinAndOutCurveValue(DistanceThroughZeroToOne);
                case SinCurveType.EaseOut:
                    return GetEaseOutCurveValue(DistanceThroughZeroToOne);
                case SinCurveType.Special_ZeroOneZero:
                    return GetEaseOutCurveValue(DistanceThroughZeroToOne);
                case SinCurveType.Linear_NoCurve:
                    return DistanceThroughZeroToOne;

                case SinCurveType.Linear_WithEaseOutQuarter:
                    return GetLinear_WithEaseOutQuarter(DistanceThroughZeroToOne);
            }


            return Return;
        }

        /// <summary>
        /// Not just the curve based on above, but it specifically moves past the zero/domain based on special param and going to the one pretending its linear  (the param inprecise since based on 0 thru 1 - timespeed specific this is not - call speed???
        /// </summary>
        public static float GetWave_Zero_One_Zero(float DistanceThroughZeroToOne, WaveShape waveshape)
        {
            float Value = DistanceThroughZeroToOne;

            // Inputs are not clamped to 0..1.
            switch (waveshape)
            {
                case WaveShape.Sin_AllSmooth:
                    // sin(2πx + 3π/2) equals -cos(2πx); adding 1 and halving gives 0 at 0, 1 at
                    // 0.5 and 0 again at 1, flat at all three.
                    Value = (float)Math.Sin((Value * 2 * Math.PI) + (3 * Math.PI / 2)); //THIS IS CORRECT
                    Value += 1;
                    Value *= 0.5f; //Correct waveform
                    break;
                case WaveShape.Sin_PeakSmoothOnly:
                    // Half a sine arch: flat only at the 0.5 peak, with a slope at both ends.
                    Value = (float)Math.Sin(Value * Math.PI);
                    break;
                case WaveShape.Triangle:
                    // Doubles the input and folds values past 1 back down: 0.25 and 0.75 both give
                    // 0.5.
                    Value *= 2;
                    if (Value > 1)
                    {
                        Value = 2 - Value;
                    }

                    break;
                case WaveShape.Triangle_WthEaseInandOut:
                    // Triangle_WthEaseInandOut always throws here.
                    throw new Exception("DIDNT CODE BECAUSE LAZY");
            }


            return Value;


        }

        public static float GetCustomCurve_Zero_One_Zero(float DistanceThroughZeroToOne, SinCurveType curveType)
        {
            float Return = 0;


            // Past the halfway point, the input is mirrored, so for example 0.75 becomes 0.25.
            if (DistanceThroughZeroToOne > 0.5)
            {
                DistanceThroughZeroToOne -= 0.5f;
                DistanceThroughZeroToOne = 0.5f - DistanceThroughZeroToOne;
            }

            

            // After the mirror, the value at 0.5 is the curve's own value there: SmoothCurve
            // reaches 1, EaseInAndOut and Linear_NoCurve 0.5, EaseOut about 0.707.
            switch (curveType)
            {
                case SinCurveType.EaseIn:
                    return GetEaseinCurveValue(DistanceThroughZeroToOne);
                case SinCurveType.EaseInAndOut:
                    return GetEaseinAndOutCurveValue(DistanceThroughZeroToOne);
                case SinCurveType.SmoothCurve:
                    return GetSmoothCurve(DistanceThroughZeroToOne);

                case SinCurveType.EaseOut:
                    return GetEaseOutCurveValue(DistanceThroughZeroToOne);
                case SinCurveType.Special_ZeroOneZero:
                    return GetEaseOutCurveValue(DistanceThroughZeroToOne);
                case SinCurveType.Linear_NoCurve:
                    return DistanceThroughZeroToOne;

                case SinCurveType.Linear_WithEaseOutQuarter:
                    return GetLinear_WithEaseOutQuarter(DistanceThroughZeroToOne);
            }


            return Return;
        }

        /// <summary>less Linear at first then full linear</summary>
        public static float GetEaseOutCurveValue(float DistanceThroughZeroToOne)
        {
            // sin(π/2 · x): steepest at 0 and flat at 1; 0 maps to 0 and 1 to 1.
            return (float)Math.Sin((double)(Math.PI * DistanceThroughZeroToOne * 0.5));
        }
        public static float GetEaseinCurveValue(float DistanceThroughZeroToOne)
        {
            // Equals 1 - cos(π/2 · x): flat at 0, steep at 1, the mirror image of the ease-out.
            return 1 - (float)Math.Sin((double)(Math.PI * (0.5f - (DistanceThroughZeroToOne * 0.5f))));
        }
        internal static float GetLinear_WithEaseOutQuarter(float PercentThrough)
        {
            return LinearThenEaseOut(PercentThrough, 0.75f);
        }

        /// <summary>
        /// probably not correct if you use two, i think but just pass out of range values to these functions
        /// </summary>
        private static float GetRange(float LinearPercent)
        {
            // π/2 is the ease-out sine's slope at its start; a straight piece rising this far over
            // LinearPercent has that same slope, so the pieces join without a kink.
            return (float)(1.5707963267948966192313216916398 * LinearPercent);

        }

        private static float EaseInThenLinear(float ZeroToOne, float LinearPercent)
        {
            // Ease-in over the first 1 - LinearPercent of the input, then a straight line with the
            // ease-in's end slope; dividing by Range brings the end to 1.
            float LinearPart = 1 - LinearPercent;

            float EaseOutPart = GetRange(LinearPercent);

            float Range = LinearPart + EaseOutPart;

            float FinalValue = 0;


            if (ZeroToOne < LinearPart || LinearPercent == 0)
            {
                FinalValue = GetEaseinCurveValue(ZeroToOne / LinearPart) * LinearPart;
            }
            else
            {
                FinalValue = ((ZeroToOne - LinearPart) / LinearPercent) * EaseOutPart + LinearPart;
            }

            if (FinalValue < 0)
            {
                FinalValue = 0;
            }
            if (FinalValue > Range)
            {
                FinalValue = Range;
            }

            return FinalValue / Range;
        }

        private static float LinearThenEaseOut(float ZeroToOne, float LinearPercent)
        {
            float LinearPart = 1 - LinearPercent;

            float EaseOutPart = GetRange(LinearPercent);

            float Range = LinearPart + EaseOutPart;

            float FinalValue = 0;


            // Straight line up to LinearPercent, then the ease-out over the rest, starting at the
            // line's height. Example with 0.75: Range is 0.25 + 1.178 = 1.428, and input 0.75
            // gives 1.178 / 1.428, about 0.825. LinearPercent 0 leaves just the ease-out.
            if (ZeroToOne <= LinearPercent && LinearPercent != 0)
            {
                FinalValue = (ZeroToOne / LinearPercent) * EaseOutPart;
            }
            else
            {
                FinalValue = (GetEaseOutCurveValue((ZeroToOne - LinearPercent) / LinearPart) * LinearPart) + EaseOutPart;
            }

            if (FinalValue < 0)
            {
                FinalValue = 0;
            }
            if (FinalValue > Range)
            {
                FinalValue = Range;
            }

            return FinalValue / Range;


        }


        /// <summary>0 -> 1 -> 0, same curve as ease intout but translated only. like twice time to cover it but with speed inbetween</summary>
        public static float TranslateeroToOne_To0_1_0Smooth(float DistanceThroughZeroToOne)
        {
            // Folds 0..0.5 to 0..1 and 0.5..1 back to 1..0 before easing, so 0.5 gives 1 and both
            // ends give 0.
            if (DistanceThroughZeroToOne <= 0.5f)
            {
                DistanceThroughZeroToOne *= 2;
            }
            else
            {
                DistanceThroughZeroToOne -= 0.5f;
                DistanceThroughZeroToOne = (1 - (DistanceThroughZeroToOne * 2));
            }

            float returnvalue = GetEaseinAndOutCurveValue(DistanceThroughZeroToOne);

            return returnvalue;

        }
        /// <summary>0 -> 1 -> 0, same curve as ease intout but translated only. like twice time to cover it but with speed inbetween</summary>
        public static float GetSmoothCurve(float DistanceThroughZeroToOne)
        {

            // (cos(π(2x+1)) + 1) / 2: 0 at x 0, 1 at x 0.5, back to 0 at x 1.
            DistanceThroughZeroToOne *= 2;
            DistanceThroughZeroToOne++;

            float returnvalue = (float)Math.Cos(Math.PI * DistanceThroughZeroToOne);

            returnvalue++;

            return returnvalue * 0.5f;

        }


        public static float GetEaseinAndOutCurveValue(float DistanceThroughZeroToOne)
        {
            float val;
            // Ease-in on the first half scaled to 0..0.5, ease-out on the second scaled to 0.5..1;
            // both have slope π/2 where they meet, so the joint is smooth. Example: 0.25 gives 0.5
            // * (1 - sin(π/4)), about 0.146.
            if (DistanceThroughZeroToOne < 0.5f)
            {
                val = DistanceThroughZeroToOne * 2; //turns into value 0 to one
                val = GetEaseinCurveValue(val);
                val *= 0.5f;
                return val;
            }

            float val2 = (DistanceThroughZeroToOne * 2) - 1; //turns into value 0 to one (caps at progressing percent but looks ok i think)
            float newValue = GetEaseOutCurveValue(val2);
            newValue *= 0.5f;
            newValue += 0.5f;

            return newValue;
        }

    }
}
