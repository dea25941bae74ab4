namespace FendeMex.Network.PartySystem
{
    // Token: 0x02000A87 RID: 2695
    internal class KickOrRemovePlayerFromPartyRequest
    {
        // Token: 0x0400487F RID: 18559
        public string UIDOfPlayerToKick;
    }
    /// <summary>
    /// Carries the server's error state for the kick or removal.
    /// </summary>
    internal class KickOrRemovePlayerFromPartyResponse
    {
        public ServerRequestErrorType error;
    }
}
