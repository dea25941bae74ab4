/*
 * Carries the UID and social type for a cloud load, either Vikings or, on retry, Undefined.
 */
using Spring.Comms;



namespace FendeMex.Network.CloudSave
{
    class LoadFromCloudRequest
    {
        public string Player_UID;
        public SocialType STypes;
        
        public LoadFromCloudRequest(string _Player_UID, SocialType inSTypes)
        {
            this.Player_UID = _Player_UID;
            this.STypes = inSTypes;
        }

    }
}
