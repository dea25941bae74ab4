/*
 * Mount kinds: Bunny is 0 and the default, None is 1.
 */
namespace FendeMex.LandBattles.Mounts
{
    enum MountType
    {
        Bunny,
        None,
    }
}
