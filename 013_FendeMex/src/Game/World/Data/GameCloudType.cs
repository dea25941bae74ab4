/*
 * Cloud kinds by position: Ghibli is 0 and None is 3.
 */
namespace FendeMex.Game.World.Data
{
    enum GameCloudType
    {
        Ghibli,
        OrangeGhibli,
        EV_StarsAsClouds,
        None
    }
}
