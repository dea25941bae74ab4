/*
 * Carries only the error result the server returns for a cloud upload.
 */
namespace FendeMex.Network.CloudSave
{
    class SaveToCloudResponse
    {
        public ServerRequestErrorType error;

        public SaveToCloudResponse(ServerRequestErrorType _error)
        {
            this.error = _error;
        }

    }
}
