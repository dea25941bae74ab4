/*
 * Declares an empty manager with only a parameterless constructor.
 */
using SEngine.Particles;

namespace FendeMex.CaveOfTime_Ads
{
    class CaveOfTimeManager
    {
        public CaveOfTimeManager()
        {

        }
    }
}
