/*
 * Declares an empty class with no fields or methods.
 */
namespace FendeMex.LandBattles
{
    class LayoutHolder
    {
    }
}
