namespace FendeMex
{
    /// <summary>
    /// Analytics calls have empty bodies, so every event given to it is dropped.
    /// </summary>
    public class AnnalyticEventsToSend
    {
        public AnnalyticEventsToSend() { }

        //When the app starts but we dont know if its a valid session yet. Could be a popup from random thing.
        public void SendSessionStartTimer()
        {

        }

        public void SendSessionEndTimer()
        {

        }

        public void TEST()
        {

        }

        /// <summary>
        /// HighestRaidReached is -1 when the caller does not pass it.
        /// </summary>
        public void PrepareAndSendEndOfRaidEvents(int heroID, int heroAsscensionLevel, int boatCapacity, int recruitCount, int[] weaponIndexies, bool lost, int HighestRaidReached = -1)
        {

        }

        public void SendPurchaseEvent(string PurchasePackageID)
        {

        }

        public void SendWhereHackSilverWasSpent(string PurchaseID, string PurchaseLocation, int AmountSpent, string PurchaseReceipt = "")
        {

        }
    }
}
