/*
 * Declares a GameObject subclass whose only addition is a constructor with an empty body.
 */
using SEngine;

namespace FendeMex.LandBattles.SiegeTower.UpgadeSiegeTower.ManagerSiegeTowerView.StatusAndUpgradesPage
{
    class LandBattleSiegeButton : GameObject
    {
        public LandBattleSiegeButton()
        {

        }
    }
}
