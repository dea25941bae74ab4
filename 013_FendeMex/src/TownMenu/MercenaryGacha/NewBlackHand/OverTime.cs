/*
 * An empty class with only a parameterless constructor and no state.
 */
namespace FendeMex.TownMenu.MercenaryGacha.NewBlackHand
{
    class OverTime
    {
        public OverTime()
        {
        }
    }
}
