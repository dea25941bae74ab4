/*
 * Reply to a relic status upload, carrying only the error type given to its constructor.
 */
namespace FendeMex.Network.PVP
{
    internal class UploadCurrentRelicStatusResponse
    {
        public ServerRequestErrorType error;

        public UploadCurrentRelicStatusResponse(ServerRequestErrorType _error)
        {
            error = _error;
        }
    }
}
