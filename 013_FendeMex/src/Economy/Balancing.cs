/*
 * Holds one shared default rate-of-fire value, set to 0.8.
 */
namespace FendeMex.Economy
{
    class Balancing
    {
        internal static float DelaultRateOfFire=0.8f;
    }
}
