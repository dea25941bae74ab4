using SEngine.Particles;
using FendeMex.backgrounds;
using FendeMex.Pathfinding;
using FendeMex.PixelCharacterHelper;
using FendeMex.shopback;
using FendeMex.utilities;

namespace FendeMex.CaveOfTime_Ads
{
    /// <summary>
    /// The constructor does nothing.
    /// </summary>
    class CaveOfTimeManager
    {
        public CaveOfTimeManager()
        {

        }
    }
}
