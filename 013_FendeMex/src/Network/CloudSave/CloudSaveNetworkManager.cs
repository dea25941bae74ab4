/*
 * Coordinates cloud save upload and download for a player through static flags shared by every
 * instance. SaveToCloud and LoadFromCloud each refuse to start while the shared waiting flag is
 * set. Otherwise they raise that flag plus their own, then start a server request with a callback.
 * The matching response method clears the flags and records the result in errorFromCloudSave.
 * UpdateCloudSaveNetworkManager must be called regularly with elapsed time, so that a request with
 * no answer is dropped once the timer passes 10 and reported as ServerTimeOut. A downloaded save
 * lands in CloudSaveString.
 */
using FendeMex.Server;

namespace FendeMex.Network.CloudSave
{
    class CloudSaveNetworkManager
    {
        internal static bool ForceCloudSave = false;
        public CloudSaveNetworkManager()
        {
            IsWaitingForServer_ForSomethingToDoWthCloudSave = false;
        }

        /// <summary>
        /// The timer is static, so waiting time is shared across instances; it grows only while
        /// some request is pending.
        /// </summary>
        static float TimeOutTimer = 0.0f;
        public void UpdateCloudSaveNetworkManager(float DeltaTime)
        {
            if (IsWaitingForServer_ForSomethingToDoWthCloudSave || IsWaitingToCompleteSaveToCloud || IsWaitingToCompleteLoadFromCloud)
            {
                TimeOutTimer += DeltaTime;
                // Example: with a DeltaTime of 0.016, the sum first exceeds 10 on the 626th
                // update, and all three flags are then cleared.
                if (TimeOutTimer > 10.0f)
                {
                    CloudSaveNetworkManager.errorFromCloudSave = ServerRequestErrorType.ServerTimeOut; 
                   
                    IsWaitingForServer_ForSomethingToDoWthCloudSave = false;
                    IsWaitingToCompleteSaveToCloud = false;
                    IsWaitingToCompleteLoadFromCloud = false;
                }
            }
            else
            {
                // Resetting only when idle means each new request starts from zero. After a
                // timeout, the cleared flags bring control here on the next update.
                TimeOutTimer = 0.0f;
            }
        }
        public void SaveToCloud(Player player)
        {
            if (IsWaitingForServer_ForSomethingToDoWthCloudSave == false)
            {
                // While saving is blocked during ghosting, no flag is raised and the call does
                // nothing.
                if (SocialRequestManager.BlockSaveWhileGhosting == false)
                {
                    bool do_I_use;
                    string uid = player.socialData.GetThisUID(Spring.Comms.SocialType.Vikings, out do_I_use);
                    if (do_I_use)
                    {
                        // The flags are raised before the request is built, so a callback that
                        // arrives immediately still finds them set and clears them.
                        IsWaitingForServer_ForSomethingToDoWthCloudSave = true;
                        IsWaitingToCompleteSaveToCloud = true;
                        SaveToCloudRequest request = new SaveToCloudRequest(uid, player.SaveThisPlayer(true, false));
                        DoCloudSaveOnServer cs = new DoCloudSaveOnServer(request, new DEL_ServerRespondedToSaveToCloud(this.ServerRespondedToSaveToCloud));
                    }
                }
            }
        }
        internal static bool IsWaitingForServer_ForSomethingToDoWthCloudSave = false;
        internal static string CloudSaveString;
        internal static bool IsWaitingToCompleteSaveToCloud = false;
        public delegate void DEL_ServerRespondedToSaveToCloud(SaveToCloudResponse response);
        void EGGMOVEME_IAMSAVETOCLOUDREQUEST(SaveToCloudRequest savetocloudrequest, DEL_ServerRespondedToSaveToCloud outdelegate)
        {

        }
        internal static ServerRequestErrorType errorFromCloudSave;
        /// <summary>
        /// Clears both save flags and stores the result error. errorFromCloudSave is shared with
        /// loads and timeouts, so it reflects whichever finished last.
        /// </summary>
        public void ServerRespondedToSaveToCloud(SaveToCloudResponse savetocloudresponse)
        {
            IsWaitingToCompleteSaveToCloud = false;
            IsWaitingForServer_ForSomethingToDoWthCloudSave = false;
            CloudSaveNetworkManager.errorFromCloudSave = savetocloudresponse.error;
        }


        internal static bool IsWaitingToCompleteLoadFromCloud = false;
        public delegate void DEL_ServerRespondedToLoadFromCloud(LoadFromCloudResponse loadfromcloudresponse);
        
        public void LoadFromCloud(Player player)
        {
            if (IsWaitingForServer_ForSomethingToDoWthCloudSave == false)
            {
                IsWaitingForServer_ForSomethingToDoWthCloudSave = true;
                IsWaitingToCompleteLoadFromCloud = true;
                bool do_I_use;
                Spring.Comms.SocialType typetogetsavefrom = Spring.Comms.SocialType.Vikings;
                string uid = player.socialData.GetThisUID(Spring.Comms.SocialType.Vikings, out do_I_use);
                // After an earlier load reported that no save exists, this retry asks with
                // SocialType.Undefined instead of Vikings. Clearing the flag limits this to one
                // retry per not-found response.
                if (LiveStats.CloudSaveFailedDidNotExist)
                {
                    LiveStats.CloudSaveFailedDidNotExist = false;
                    typetogetsavefrom = Spring.Comms.SocialType.Undefined;
                    uid = player.socialData.GetThisUID(Spring.Comms.SocialType.Undefined, out do_I_use);
                }
                


                if (do_I_use)
                {
                    LoadFromCloudRequest request = new LoadFromCloudRequest(uid, typetogetsavefrom);
                    DoGetCloudSaveFromServer cs = new DoGetCloudSaveFromServer(request, new DEL_ServerRespondedToLoadFromCloud(this.ServerRespondedToLoadFromCloud));
                }
            }

            
        }
        public void EGGONE_IAMLOADFROMCLOUD_MOVEME(LoadFromCloudRequest loadrequest, DEL_ServerRespondedToLoadFromCloud outdelegate)
        {
            LoadFromCloudResponse returnresponse = new LoadFromCloudResponse(ServerRequestErrorType.NoInternet, "NULL");
            outdelegate.Invoke(returnresponse);
        }

        
        public void ServerRespondedToLoadFromCloud(LoadFromCloudResponse loadfromcloudresponse)
        {
            IsWaitingForServer_ForSomethingToDoWthCloudSave = false;
            IsWaitingToCompleteLoadFromCloud = false;
            CloudSaveNetworkManager.errorFromCloudSave = loadfromcloudresponse.error;
            // Checks run in order. A not-found error only arms the retry flag. Otherwise, a null
            // data string sets CloudSaveString to null. Otherwise, the string is kept only on
            // NoError_EverythingIsGreat. Example: ServerTimeOut with data "abc" leaves
            // CloudSaveString unchanged.
            if (loadfromcloudresponse.error == ServerRequestErrorType.NoCloudSaveWasFoundToDownload)
            {
                LiveStats.CloudSaveFailedDidNotExist = true;
            }
            else if (loadfromcloudresponse.CloudSaveDataString == null)
            {
                CloudSaveString = loadfromcloudresponse.CloudSaveDataString;
            }
            else
                if (loadfromcloudresponse.error == ServerRequestErrorType.NoError_EverythingIsGreat)
            {
                CloudSaveString = loadfromcloudresponse.CloudSaveDataString;
            }


        }
    }
}
