/*
 * Tutorial steps in declaration order; None is 0, so an unset field holds None.
 */
namespace FendeMex.Game.Tutorial
{
    enum GameTutorialState
    {
        None,
        TeachRowing,
        SelectFirstPortToBattle,
        TeachShooting,
        TeachReloading,
        TeachSkipFirstCheckPoint
    }
}
