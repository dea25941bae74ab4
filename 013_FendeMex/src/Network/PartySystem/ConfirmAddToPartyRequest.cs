namespace FendeMex.Network.PartySystem
{
    // Token: 0x02000A82 RID: 2690
    internal class ConfirmAddToPartyRequest
    {
        // Token: 0x04004872 RID: 18546
        public string PartyUID;
        // Token: 0x04004873 RID: 18547
        public string PlayerUID;
    }
    /// <summary>
    /// Carries the server's error state for the party join confirmation.
    /// </summary>
    internal class ConfirmAddToPartyResponse
    {
        public ServerRequestErrorType error;
    }
}
