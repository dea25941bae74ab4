/*
 * Pairs the player's Vikings UID with the serialized save string that SaveToCloud sends.
 */
using Spring.Comms;


namespace FendeMex.Network.CloudSave
{
    class SaveToCloudRequest
    {
        public string Player_UID;
        public string CoudSaveDataString;
        public SaveToCloudRequest(string _Player_UID, string _CloudSaveData)
        {
            this.Player_UID = _Player_UID;
            this.CoudSaveDataString = _CloudSaveData;
        }
    }
}
