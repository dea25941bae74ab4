/*
 * Holds one row of a Curve table: the exact multiplier and its truncated ulong copy.
 */
namespace FendeMex
{
    class CurveEntry
    {
        public double ThisCurveValue;
        public ulong ThisCurveRoundedValue;

    }
}
