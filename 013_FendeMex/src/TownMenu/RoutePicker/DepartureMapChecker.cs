
/*
 * Reports whether the departure map checker is displayed, which is always true.
 */
namespace FendeMex.TownMenu.RoutePicker
{
    class DepartureMapChecker
    {
        internal static bool CheckForDisplayingDepartureMapChecker()
        {
            bool Requiered = true;
            return Requiered;
        }
    }
}
