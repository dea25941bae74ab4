/*
 * Its arrival ends MessageManager's repeated start-up status requests.
 */
namespace FendeMex.Network.Messages.MessageTypes
{
    class Message_Serverstatus : MessageBase
    {
        public int VersionNumberForThisUsersRegionAndPlatform;
        public string CurrentEventUID;
    }
}
