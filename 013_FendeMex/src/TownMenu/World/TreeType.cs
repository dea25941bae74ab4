/*
 * Names tree pieces: normal at zero plus two down-to-ground variants.
 */
namespace FendeMex.TownMenu.World
{
    enum TreeType
    {
        normal,
        DownToGroundTreePiece,
        DownToGroundLeftTreePiece
    }
}
