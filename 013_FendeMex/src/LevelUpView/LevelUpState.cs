/*
 * Steps of the level up screen, in mostly setup-then-run pairs.
 */
namespace FendeMex.LevelUpView
{
    enum LevelUpState
    {
        /// <summary>
        /// ScreenSetUp (0) is followed by WaitingToRise; from PillarIsRisingSetUp (2) onward each
        /// SetUp member is one below its running state.
        /// </summary>
        ScreenSetUp,WaitingToRise, PillarIsRisingSetUp, PillarIsRising,LightningAndStuffSetUp,LightningAndStuff, BoxesExplodeSetUp, BoxesExplode, WaitingToExitSetUp, WaitinhToExit
    }
}
