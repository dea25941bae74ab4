using Microsoft.Xna.Framework;
using ModOneContent;

namespace FendeMex.TownMenu.RoutePicker
{
    class DepartureMapManager
    {

        /// <summary>
        /// Holds no state; constructing it has no effect.
        /// </summary>
        public DepartureMapManager()
        {

        }


    }
}
