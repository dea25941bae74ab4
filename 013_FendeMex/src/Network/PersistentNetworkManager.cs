/*
 * Owns the per-feature network managers and drives them from a single update method.
 * UpdatePersistentNetworkManager runs in a fixed order: comms pump, pending forced cloud save,
 * messages, event requests, social requests, leaderboard events, live stats, then PVP. The static
 * GetEvent flag is shared with EventRequestManager, which reads and clears it. The cloud save and
 * load wrappers start an operation only when no other cloud operation is pending.
 */
using FendeMex.Events.CurrentEvent;
using FendeMex.Network.CloudSave;
using FendeMex.Network.Message_Manager;
using FendeMex.Network.PVP_Manager;
using FendeMex.TownMenu.RoutePicker;


namespace FendeMex.Network
{
    class PersistentNetworkManager
    {
        MessageManager messagemanager;

        CloudSaveNetworkManager cloudavemanager;

        internal static bool GetEvent;

        EventRequestManager eventrequestmanager;

        SocialRequestManager socialrequestmanager;

        PartyRequestManager partyrequestmanager;

        public  NetworkPVPManager networkpvpManager;

        public PersistentNetworkManager(Player player)
        {
            // Static, so constructing a new manager also drops any fetch that another instance had
            // requested.
            GetEvent = false;
            
            messagemanager = new MessageManager(player);
            cloudavemanager = new CloudSaveNetworkManager();
            eventrequestmanager = new EventRequestManager();
            socialrequestmanager = new SocialRequestManager();
            partyrequestmanager = new PartyRequestManager();
        }
        public void UpdatePersistentNetworkManager(Player player,ref EventHolder eventholder)
        {
            // The server's replies wait in the comms pump until the game's thread runs them here.
            Spring.Comms.SpringCommManager.Singleton.PumpAndDump();
            // A forced save stays pending until the player has a Selvanex ID, and it is cleared
            // only after the save is started.
            if (CloudSaveNetworkManager.ForceCloudSave == true)
            {
                if (player.socialData.HasSelvanexID==true)
                {
                    if (SaveToTheCloud(player))
                        CloudSaveNetworkManager.ForceCloudSave = false;
                }
            }
            messagemanager.UpdateMessageManager(player);
            eventrequestmanager.UpdateEventRequestManager(player,ref eventholder);
            socialrequestmanager.UpdateSocialRequestManager(player); 
            player.leaderboardevents.UpdateLeaderBoardEvents(player);
            player.livestats.UpdateLiveStats(player);
            // The PVP manager is created on the first update that runs while the game is in the
            // Menu state, and it is updated from the next call on. Until then no PVP update runs.
            if (networkpvpManager != null)
            {
                networkpvpManager.UpdateNetworkPVPManager(player);
            }
            else
            {
                if (Game1.gamestate == GameState.Menu)
                {
                    networkpvpManager = new NetworkPVPManager();
                }

            }

        }
        /// <summary>
        /// Returns false without starting anything while any of the three cloud waiting flags is
        /// set. True means SaveToCloud was called, and that is what allows the forced-save flag to
        /// be cleared.
        /// </summary>
        public bool SaveToTheCloud(Player player)
        {
            if (CloudSaveNetworkManager.IsWaitingForServer_ForSomethingToDoWthCloudSave == true)
            {
                return false;
            }
            if (CloudSaveNetworkManager.IsWaitingToCompleteSaveToCloud == true)
            {
                return false;
            }

            if (CloudSaveNetworkManager.IsWaitingToCompleteLoadFromCloud == true)
            {
                return false;
            }
            cloudavemanager.SaveToCloud(player);
            return true;
        }

        /// <summary>
        /// Uses the same guards as SaveToTheCloud; true means LoadFromCloud was called.
        /// </summary>
        public bool loadfromthecloud(Player player)
        {
            if (CloudSaveNetworkManager.IsWaitingForServer_ForSomethingToDoWthCloudSave == true)
            {
                return false;
            }
            if (CloudSaveNetworkManager.IsWaitingToCompleteSaveToCloud == true)
            {
                return false;
            }

            if (CloudSaveNetworkManager.IsWaitingToCompleteLoadFromCloud == true)
            {
                return false;
            }
            cloudavemanager.LoadFromCloud(player);
            return  true;
        }



    }
}
