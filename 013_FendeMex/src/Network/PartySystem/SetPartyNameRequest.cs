namespace FendeMex.Network.PartySystem
{
    // Token: 0x02000A88 RID: 2696
    internal class SetPartyNameRequest
    {
        // Token: 0x04004880 RID: 18560
        public string PartyName;

        // Token: 0x04004881 RID: 18561
        public string PartyUID;
    }
}
