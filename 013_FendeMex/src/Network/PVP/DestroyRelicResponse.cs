namespace FendeMex.Network.PVP
{
    // Token: 0x02000A44 RID: 2628
    internal class DestroyRelicResponse
    {
        // Token: 0x0400475A RID: 18266
        public ServerRequestErrorType errortype;

        // Token: 0x0600428E RID: 17038 RVA: 0x0021B5BE File Offset: 0x002197BE
        public DestroyRelicResponse()
        {
            // A new response starts with no error, and the local smash path sends it back
            // unchanged.
            errortype = ServerRequestErrorType.NoError_EverythingIsGreat;
        }
    }
}
