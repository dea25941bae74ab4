/*
 * A single bar state, PreRow, which is value 0 and the default.
 */
namespace FendeMex.Game.RowBar
{
    enum BarState
    {
        PreRow
    }
}
