/*
 * Wraps an int past either bound to the opposite bound, not by the overshoot amount.
 */
namespace SEngine
{
    class WrapValue
    {
        internal static void Wrap(ref int Value, int Min, int Max)
        {
            if (Value > Max)
            {
                Value = Min;
            }
            else if (Value < Min)
            {
                Value = Max;
            }
        }
    }
}
