/*
 * Smash reply holding one error type, which the constructor sets to NoError_EverythingIsGreat.
 */
namespace FendeMex.Network.PVP
{
    internal class DestroyRelicResponse
    {
        public ServerRequestErrorType errortype;

        public DestroyRelicResponse()
        {
            errortype = ServerRequestErrorType.NoError_EverythingIsGreat;
        }
    }
}
