/*
 * Two sky colours, Red and Redish, with Count equal to 2.
 */
namespace FendeMex.BeachBattle.EnvironmentData
{
    internal enum BeachSkyColour
    {
        Red,
        Redish,
        Count
    }
}
