/*
 * Siege tower view pages, Summary = 0 through FullExit = 12 and None = 13; a page and its SetUp
 * partner are adjacent only for Summary (0, 1) and HeroAssign (11, 10).
 */
namespace FendeMex.LandBattles.SiegeTower.UpgadeSiegeTower.ManagerSiegeTowerView
{
    enum SiegeTowerPage
    {
        Summary,
        SummarySetUp,
        Troops,
        Heroes,
        Strategists,
        Training,
        TroopsSetUp  ,
        HeroesSetUp,
        StrategistsSetUp,
        TrainingSetUp,
        HeroAssignSetUp,
        HeroAssign,
        FullExit,
        None
    }
}
