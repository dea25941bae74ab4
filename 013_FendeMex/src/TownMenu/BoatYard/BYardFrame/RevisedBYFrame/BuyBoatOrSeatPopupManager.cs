namespace FendeMex.TownMenu.BoatYard.BYardFrame.RevisedBYFrame
{
    /// <summary>
    /// The revised shop's buy popup field; the shop is now built from MainFrame, QMButton and CostLayout.
    /// </summary>
    class BuyBoatOrSeatPopupManager
    {
    }
}
