/*
 * Ocean kinds by position; Default_Blue is 0, so an unset OceanType field holds it.
 */
namespace FendeMex.Game.World.Ocean
{
    enum OceanType
    {
        Default_Blue,
        Orange,
        EV_SpaceClouds,
        EV_Icy,
        EV_RedBlue
    }
}
