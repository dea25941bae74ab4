/*
 * Two barrier materials: Metal is 0 and Wood is 1.
 */
namespace FendeMex.BeachBattle.Barricade
{
    enum BarrierType
    {
        Metal,
        Wood
    }
}
