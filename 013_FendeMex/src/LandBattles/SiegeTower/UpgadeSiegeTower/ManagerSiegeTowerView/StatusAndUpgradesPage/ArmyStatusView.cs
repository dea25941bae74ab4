/*
 * Declares a class whose only member is a constructor with an empty body.
 */
namespace FendeMex.LandBattles.SiegeTower.UpgadeSiegeTower.ManagerSiegeTowerView.StatusAndUpgradesPage
{
    class ArmyStatusView
    {
        public ArmyStatusView()
        {

        }
    }
}
