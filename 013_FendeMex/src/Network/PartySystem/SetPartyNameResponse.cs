namespace FendeMex.Network.PartySystem
{
    // Token: 0x02000A89 RID: 2697
    internal class SetPartyNameResponse
    {
        // Token: 0x04004882 RID: 18562
        public ServerRequestErrorType error;
    }
}
