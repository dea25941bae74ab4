/*
 * Three map view modes; LeavingTownView is 0 and the default.
 */
namespace FendeMex.TownMenu.MapViewer
{
    enum MapViewMode
    {
        LeavingTownView, ReturningFromRaidView, PostGameOver_VallhallaView
    }
}
