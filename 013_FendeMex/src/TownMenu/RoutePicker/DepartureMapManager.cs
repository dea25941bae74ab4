/*
 * Holds no state; its only member is a constructor with an empty body.
 */
using Microsoft.Xna.Framework;

namespace FendeMex.TownMenu.RoutePicker
{
    class DepartureMapManager
    {

        public DepartureMapManager()
        {

        }


    }
}
