/*
 * Turns one random draw into a hue and writes the three channels back through the ref parameters,
 * so the caller's own floats hold the colour.
 */
using System;

namespace SEngine
{
    public class GetRandomColour
    {
        /// <summary>
        /// A random fully saturated, full-brightness colour (channels 0 to 1): a random hue.
        /// </summary>
        public static void GetRandomBrightColour(ref float Red, ref float Green, ref float Blue, Random Rnd)
        {
            float hue = (float)Rnd.NextDouble() * 6;
            // x rises and falls inside each sector; e.g. hue 1.5 gives sector 1 and x 0.5, so red
            // 0.5, green 1, blue 0.
            float x = 1 - Math.Abs(hue % 2 - 1);
            int sector = (int)hue % 6;
            Red = sector == 0 || sector == 5 ? 1 : sector == 1 || sector == 4 ? x : 0;
            Green = sector == 1 || sector == 2 ? 1 : sector == 0 || sector == 3 ? x : 0;
            Blue = sector == 3 || sector == 4 ? 1 : sector == 2 || sector == 5 ? x : 0;
        }
    }
}
