namespace FendeMex.Network.PVP
{
    // Token: 0x02000A4B RID: 2635
    internal class UploadCurrentRelicStatusResponse
    {
        public ServerRequestErrorType error;

        // Token: 0x060042B6 RID: 17078 RVA: 0x0021BCA8 File Offset: 0x00219EA8
        public UploadCurrentRelicStatusResponse(ServerRequestErrorType _error)
        {
            // Carries the server's error state for the upload.
            error = _error;
        }
    }
}
