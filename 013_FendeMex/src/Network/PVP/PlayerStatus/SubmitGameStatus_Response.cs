namespace FendeMex.Network.PVP.PlayerStatus
{
    // Token: 0x02000A77 RID: 2679
    internal class SubmitGameStatus_Response
    {
        public ServerRequestErrorType error;

        // Token: 0x060042FB RID: 17147 RVA: 0x0021CDB2 File Offset: 0x0021AFB2
        public SubmitGameStatus_Response(ServerRequestErrorType _error)
        {
            // Carries the server's error state for the status upload.
            error = _error;
        }
    }
}
