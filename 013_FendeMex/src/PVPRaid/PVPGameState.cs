/*
 * Steps of a player-versus-player raid, in setup-then-run pairs.
 */
namespace FendeMex.PVPRaid
{
    enum PVPGameState
    {
        /// <summary>
        /// Each SetUp member is even and its running state is the next odd value, for example
        /// PickOponentSetUp 4 and PickOponent 5.
        /// </summary>
        ArmyAssignmentSetUp, ArmyAssignment,SigningSetUp ,SignIn,  PickOponentSetUp, PickOponent, GettingOponentDataSetUp, GettingOpponentData,
        /// <summary>
        /// None is 12.
        /// </summary>
        ShowingBattleSetUp, ShowingBattle,QuitBackToMenuSetUp, QuitBackToMenu, None
    }

}
