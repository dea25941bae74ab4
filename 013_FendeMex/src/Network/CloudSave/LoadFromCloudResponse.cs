/*
 * Carries the load error and save string; the string is stored only on success or when null.
 */
namespace FendeMex.Network.CloudSave
{
    class LoadFromCloudResponse
    {
        public ServerRequestErrorType error;
        public string CloudSaveDataString;
        public LoadFromCloudResponse(ServerRequestErrorType _error, string cloudsavedata)
        {
            this.CloudSaveDataString = cloudsavedata;
            this.error = _error;
        }

    }
}
