/*
 * Two colours, Red and Blue, with Count equal to 2, their number.
 */
namespace FendeMex.BeachBattle.BeachEnvironment
{
    enum BeachLayerOneColour
    {
        Red,
        Blue,
        Count
    }
}
