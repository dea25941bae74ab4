/*
 * Names mountain pieces: normal at zero plus two down-to-water variants.
 */
namespace FendeMex.TownMenu.World
{
    enum MountainRangeType
    {
        normal,
        DownToWaterMountainPiece,
        DownToWaterLeftMountainPiece
    }
}
