namespace FendeMex.Network.PartySystem
{
    // Token: 0x02000A85 RID: 2693
    internal class GetMyPartyRequest
    {
        // Token: 0x04004879 RID: 18553
        public string MyVikingUID;
    }
}
