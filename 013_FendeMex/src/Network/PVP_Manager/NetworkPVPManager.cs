/*
 * Drives the PVP exchange with the server: uploading the local player's army and inventory,
 * fetching an opponent or the player's own inventory, reporting battle outcomes and clearing
 * stored battle counts. Requests go through DoGetOpponent, DoUploadArmy and DoUpdateBattleResult,
 * each given a callback method of this class. Boolean waiting fields stop a second request of the
 * same kind while one is pending. Upload replies only set flags. UpdateNetworkPVPManager, called
 * with the player on each update, reads those flags to update the ticket system, starts new
 * uploads, and runs a one-time fetch-then-reset of battle counts. The static PlayerInventory is
 * written by the opponent callback and consumed by ForceFullReset.
 */
using Newtonsoft.Json;
using Spring.Comms;
using System.Security.Authentication;



using FendeMex.Network.Messages;
using FendeMex.Network.Messages.MessageTypes;

using FendeMex.Game.EnemyAttacks;



using SEngine;


using FendeMex.Network.PVP.PlayerStatus;
using FendeMex.PVPRaid.Oponent;
using FendeMex.Network.PVP_Manager.PVP_Events;

using FendeMex.Network.PVP_Manager.PVP_Events.PVPDataHandling;
using FendeMex.Server;






namespace FendeMex.Network.PVP_Manager
{
    class NetworkPVPManager
    {


        /// <summary>
        /// Callback shapes for the request kinds; ServerRespondedToOpponentRequest and
        /// UploadMyArmyResponse match the second and third.
        /// </summary>
        public delegate void DEL_ServerResponded(SubmitGameStatus_Response response);
        public delegate void DEL_ServerRespondedToOpponentRequest(PlayerPVPDataResponse response);
        public delegate void DEL_UploadMyArmyResponse(PlayerPVP_LocalPlayerStatusUpdateResponse response);


        public bool WaitingForServer = false;


        //armyupload
        public bool WaitingToCompleteUploadOfPlayersLocalArmyData;
        /// <summary>
        /// Last upload reply, kept so the next UpdateNetworkPVPManager call can check its error
        /// type.
        /// </summary>
        public PlayerPVP_LocalPlayerStatusUpdateResponse ArmyUploadResponse;
        /// <summary>
        /// Set by UploadMyArmyResponse and cleared by UpdateNetworkPVPManager; it hands the reply
        /// over to the update path.
        /// </summary>
        bool ServerJustRespondedToArmyUpload;
        /// <summary>
        /// Set alongside the flag above only when the reply carried an error, which makes the next
        /// update queue both army and inventory again.
        /// </summary>
        bool ServerJustRespondedToArmyUploadButWasError;




        //opponentdata

        public bool WaitingForOpponentArmyData = false;
        /// <summary>
        /// Set together with WaitingForOpponentArmyData for own-inventory requests; the shared
        /// callback uses it to route the reply to PlayerInventory instead of opponent setup.
        /// </summary>
        public bool WaitingForPlayerInventory = false;

        /// <summary>
        /// Most recent reply to any opponent or inventory request, failed ones included.
        /// </summary>
        public PlayerPVPDataResponse playerPVPResponse;

        /// <summary>
        /// Reset to false whenever a new opponent is loaded successfully.
        /// </summary>
        internal static bool HasBattledThisPlayer;

        /// <summary>
        /// Inventory slots as returned by the server; null until an own-inventory request succeeds,
        /// and set to null again before a count reset so an earlier array cannot trigger it.
        /// </summary>
        internal static int[] PlayerInventory;
        /// <summary>
        /// True while a count reset waits for inventory; ForceFullReset clears it before anything
        /// else.
        /// </summary>
        static bool IsWaitingForPlayerInventoryToResetPVPCounts;


        public delegate void DEL_ServerRespondedToInventorryUpdate(UpdateBattleResultsResponse updatebattleresponse);


        /// <summary>
        /// Runs the upload and reset state machine. It does nothing while PVP is blocked, while the
        /// session is offline, or while the player has no Selvanex ID.
        /// </summary>
        public void UpdateNetworkPVPManager(Player player)
        {
            if (FlagSettings.BlockPVP == false)
            {
                if (SpringCommManager.Singleton.IsSessionConnected && player.socialData.HasSelvanexID)
                {
                    // Consumes the reply flags set by UploadMyArmyResponse, so the ticket system
                    // is only changed from this update path.
                    if (ServerJustRespondedToArmyUpload)
                    {
                        ServerJustRespondedToArmyUpload = false;

                        if (ServerJustRespondedToArmyUploadButWasError)
                        {
                            ServerJustRespondedToArmyUploadButWasError = false;
                            // After a failed upload, both army and inventory are marked for upload
                            // again, whichever of them was actually sent.
                            player.pvp_ticketsystem.SetUploadArmy();
                            player.pvp_ticketsystem.SetUploadInventory();
                        }
                        else
                        {
                            // This branch is reached only when the stored reply had no error, so
                            // the comparison passes true.
                            player.pvp_ticketsystem.UploadComplete(ArmyUploadResponse.errortype == ServerRequestErrorType.NoError_EverythingIsGreat);
                        }
                    }
                    // A new upload starts only when no upload is pending and a display name is
                    // set; the pending flag is cleared only by a reply.
                    if ((player.pvp_ticketsystem.MustUploadArmy || player.pvp_ticketsystem.MustUploadInventory ) && WaitingToCompleteUploadOfPlayersLocalArmyData == false && player.socialData.DisplayNameHasBeenSet)
                    {
                        UploadMyArmy(player, player.pvp_ticketsystem.MustUploadArmy,player.pvp_ticketsystem.MustUploadInventory);
                    }


 if(FlagSettings.UseServerBattleCounterCleanUp == true){


                    // One-shot: the tried flag is set before the request, so the fetch happens at
                    // most once, even if the reply fails.
                    if (player.livestats.HasTriedToResetPlayerServerBattleCounts == false && player.livestats.TryToResetServerBattleCounts == true)
                    {
                        player.livestats.HasTriedToResetPlayerServerBattleCounts = true;
                        // Cleared so the check below waits for fresh data rather than acting on an
                        // earlier inventory.
                        NetworkPVPManager.PlayerInventory = null;
                        GetPlayerInventoryFromServer(player, true);
                        IsWaitingForPlayerInventoryToResetPVPCounts = true;
                    }


                    // Fires once the inventory reply has arrived and stored a non-null array;
                    // after a failed reply PlayerInventory stays null and no reset is sent.
                    if (WaitingForPlayerInventory == false && IsWaitingForPlayerInventoryToResetPVPCounts == true && NetworkPVPManager.PlayerInventory != null)
                    {
                        ForceFullReset(player);
                      
                    }
 }
                }
            }

        }

        public void GetRandomOpponentForPVPBattle()
        {
            // Both flags are checked because opponent and inventory requests share one callback
            // and one reply field.
            if (WaitingForOpponentArmyData == false && WaitingForPlayerInventory==false)
            {
                WaitingForOpponentArmyData = true;
                PVPgetOpponentRequest request = new PVPgetOpponentRequest();
                request.GetRandomOpponent = true;
                // ServerRespondedToOpponentRequest receives the reply and clears the waiting flag.
                DoGetOpponent dogetoponent = new DoGetOpponent(request, ServerRespondedToOpponentRequest);
            }
        }

        /// <summary>
        /// Expects a 10-slot inventory. Slots 5 to 9 are treated as battle counts and reset by
        /// sending the negation of each non-zero value. For example, a slot holding 3 sends -3.
        /// </summary>
        public void ForceFullReset(Player player)
        {
			// Cleared before the length check, so each fetched inventory triggers at most one
			// reset attempt, even when nothing is sent.
			IsWaitingForPlayerInventoryToResetPVPCounts = false;
			// An inventory of any other length is left alone and nothing is sent.
			if (PlayerInventory.Length == 10)
            {
                // The first pass counts non-zero slots so both arrays can be sized exactly; when
                // all five are zero, nothing is sent.
                int NumSmashes = 0;
                for (int i = 5; i < PlayerInventory.Length; i++)
                {
                    if (PlayerInventory[i] != 0)
                    {
                        NumSmashes++;
                    }
                }
                if (NumSmashes > 0)
                {
                    int[] smashes = new int[NumSmashes];
                    PVP_INVENTORYORDER[] inventoryid = new PVP_INVENTORYORDER[NumSmashes];
				    int count=0;
				    for (int i = 5; i < PlayerInventory.Length; i++)
				    {
				    	if (PlayerInventory[i] != 0)
				    	{
				    		// Example: slots 5 to 9 holding 0, 3, 0, 1, 0 give smashes [-3, -1]
				    		// and categories [(PVP_INVENTORYORDER)6, (PVP_INVENTORYORDER)8].
				    		smashes[count] = -PlayerInventory[i];
				    		// The slot index itself is cast to the category, so slot positions
				    		// must line up with PVP_INVENTORYORDER values.
				    		inventoryid[count] = (PVP_INVENTORYORDER)i;
				    		count ++;
				    	}
				    }
					UpdloadPVPSmashReset(smashes, inventoryid, player);
                }
            }
        }

        public void GetSpecificOpponentFromServer(string VikingUIDOfOponent)
        {
            if (WaitingForOpponentArmyData == false && WaitingForPlayerInventory == false)
            {
                WaitingForOpponentArmyData = true;
                PVPgetOpponentRequest request = new PVPgetOpponentRequest();
                // Same as the random request, but names the opponent by UID.
                request.GetThisOpponent_UID = VikingUIDOfOponent;
                DoGetOpponent dogetoponent = new DoGetOpponent(request, ServerRespondedToOpponentRequest);
            }
        }

        /// <summary>
        /// Uses the same opponent request with the local player's own UID and JustGetInventory set.
        /// If the player has no Selvanex UID, nothing is sent.
        /// </summary>
        public void GetPlayerInventoryFromServer(Player player,bool IsForForceResetOfBattleCounts)
        {
            if (WaitingForOpponentArmyData == false && WaitingForPlayerInventory == false)
            {
                bool b;
                string Uid = player.socialData.GetThisUID(SocialType.Selvanex, out b);
                if (b)
                {
                    WaitingForOpponentArmyData = true;
                    // This second flag is what makes the shared callback store the reply as
                    // PlayerInventory.
                    WaitingForPlayerInventory = true;
                    PVPgetOpponentRequest request = new PVPgetOpponentRequest();
                    request.GetThisOpponent_UID = Uid;
                    request.JustGetInventory = true;
                    DoGetOpponent dogetoponent = new DoGetOpponent(request, ServerRespondedToOpponentRequest);
                    IsWaitingForPlayerInventoryToResetPVPCounts = IsForForceResetOfBattleCounts;
                }
            }
        }

        public void BrimezaLookHere_GETOpponentFromServer(PVPgetOpponentRequest request, DEL_ServerRespondedToOpponentRequest outdelegate)
        {

        }

        public void ServerRespondedToOpponentRequest(PlayerPVPDataResponse response)
        {
            // Captured before the flags are cleared, since it decides where the reply goes.
            bool WasWaitingForPlayerInventory = WaitingForPlayerInventory;
            playerPVPResponse = response;
            // Flags are cleared on success and failure alike, so a new request can be made after
            // either.
            WaitingForOpponentArmyData = false;
            WaitingForPlayerInventory = false;
            if (playerPVPResponse.errortype == ServerRequestErrorType.NoError_EverythingIsGreat)
            {
                if (WasWaitingForPlayerInventory)
                {
                    PlayerInventory = response.InventoryStatus;
                }
                else
                {
                    NetworkPVPManager.HasBattledThisPlayer = false;
                    // Passes the army string, name, inventory and UID on to set up the opponent.
                    PVP_SeralizationHandler.SetOpponentFromString(response.Army, response.DisplayName, response.InventoryStatus, response.UID_OfThisEnemy);
                }
            }
            else
            {

            }
        }
        public void UploadMyArmy(Player player, bool IncludeArmy, bool IncludeInventory)
        {
            //check if already waiting..
            if (WaitingToCompleteUploadOfPlayersLocalArmyData == false)
            {
                // Stays true until UploadMyArmyResponse runs; while it is true, no further upload
                // is started.
                WaitingToCompleteUploadOfPlayersLocalArmyData = true;
                PlayerPVP_LocalPlayerStatusUpdate request = new PlayerPVP_LocalPlayerStatusUpdate();
                request.UpdateArmy = IncludeArmy;
                if (IncludeArmy)
                {
                    player.pvp_ticketsystem.IsUploadingArmyNow = true;
                    // Payload fields are filled only for the parts requested; any part not
                    // requested stays null.
                    request.PlayerArmyData = PVP_SeralizationHandler.SetArmyString(player);
                }
                request.UpdateDB = IncludeInventory;
                if (IncludeInventory)
                {
                    player.pvp_ticketsystem.IsUploadingInventoryNow = true;
                    request.PlayerIventory = PVP_SeralizationHandler.ConvertPlayerIventory(player);
                }
                if (FlagSettings.StopArmyUpload == false)
                {
                    // UploadMyArmyResponse is given as the callback for this upload.
                    DoUploadArmy uploadarmy = new DoUploadArmy(player, request, UploadMyArmyResponse);
                }
            }
        }

        public void EGGONELOOKHERE_I_WANTtoUploadMyArmyToTheServer(PlayerPVP_LocalPlayerStatusUpdate request, DEL_UploadMyArmyResponse ourdelegate)
        {

        }

        public void UploadMyArmyResponse(PlayerPVP_LocalPlayerStatusUpdateResponse response)
        {
            // Replies that arrive while no upload is pending are ignored.
            if (WaitingToCompleteUploadOfPlayersLocalArmyData)
            {
                WaitingToCompleteUploadOfPlayersLocalArmyData = false;
                this.ArmyUploadResponse = response;
                // Both outcomes set the handoff flag; only an error also sets the error flag,
                // which the next update reads.
                if (response.errortype == ServerRequestErrorType.NoError_EverythingIsGreat)
                {
                    ServerJustRespondedToArmyUpload = true;
                }
                else
                {
                    ServerJustRespondedToArmyUpload = true;
                    ServerJustRespondedToArmyUploadButWasError = true;
                }
            }
            else
            {
            }
        }

        public void UpdloadVictory_OrLoss(string UIDOfEnemy, PVP_INVENTORYORDER InventorySmashType, bool WasWin, string LocalPlayersDisplayName, Player player, int NumberOfThingsStolen,int OffsetValueToHelpResetServer)
		{

		    if (WasWin)
		    {
		        PVP_INVENTORYORDER[] INvarray = new PVP_INVENTORYORDER[1];
		        INvarray[0] = InventorySmashType;
				int[] ByThisM = new int[1];
		        // Only a win changes the enemy's server inventory; the delta is one plus the
		        // offset, so an offset of 2 sends 3 for the single category.
		        ByThisM[0] = 1 + OffsetValueToHelpResetServer;
		        UpdateBattleResultsRequest upddroptype = new UpdateBattleResultsRequest(INvarray, UIDOfEnemy, ByThisM);
		        DoUpdateBattleResult taskresult = new DoUpdateBattleResult(upddroptype, ServerRespondedToInventorryUpdate);
			}

		    Message_PVPGameResult message = new Message_PVPGameResult();

		    message.WasVictory = WasWin;
		    message.DisplayNameOfAttacker = LocalPlayersDisplayName;
		    bool b;
		    message.UIDOfAttacker = player.socialData.GetThisUID(SocialType.Selvanex, out b);
		    if (WasWin)
		    {
		        // A win carries the category as an int; a loss sends -1 instead.
		        message.PVP_INVENTORYORDER_CastToInt = (int)InventorySmashType;
		        // The first PVP hero is sent only when that list is not empty.
		        if (player.herostatusinfo.HeroesForPVP.Count > 0)
		        {
		            message.MainHeroID = player.herostatusinfo.HeroesForPVP[0];
		        }
		        
				message.NumberStolen = NumberOfThingsStolen;

				message.NameOfAlly = "";
		    }
		    else
		    {
		        message.PVP_INVENTORYORDER_CastToInt = -1;

		    }


		    // Takes the display name from OponentManager.currentoponent, which must be set when
		    // this runs.
		    player.playerpvpinfo.AddLocalBattleResult(UIDOfEnemy, WasWin, false, false, FendeMex.PVPRaid.Oponent.OponentManager.currentoponent.DisplayName);


		    // The result message is queued for the enemy after a win or a loss.
		    player.playermessagemanager.AddNewMessageToSend(message, UIDOfEnemy, Spring.Comms.SocialType.Selvanex);

		}
        public void UpdloadPVPSmashReset(int[] Smashes, PVP_INVENTORYORDER[] InventorySmashType, Player player)
        {
            bool b;
            // Targets the local player's own UID, so the negated counts from ForceFullReset apply
            // to this player's record.
            string Uid = player.socialData.GetThisUID(SocialType.Selvanex, out b);
            UpdateBattleResultsRequest upddroptype = new UpdateBattleResultsRequest(InventorySmashType, Uid, Smashes);
            DoUpdateBattleResult taskresult = new DoUpdateBattleResult(upddroptype, ServerRespondedToInventorryUpdate);

        }

        public void EGGONELOOKHERE_EditInventory(DEL_ServerRespondedToInventorryUpdate outdelegate, UpdateBattleResultsRequest request)
        {

        }

        public void ServerRespondedToInventorryUpdate(UpdateBattleResultsResponse updatebattleresponse)
        {

        }

    }

    /// <summary>
    /// Upload payload: PlayerArmyData matters only when UpdateArmy is set, and PlayerIventory only
    /// when UpdateDB is set.
    /// </summary>
    class PlayerPVP_LocalPlayerStatusUpdate
    {
        public bool UpdateArmy;


        public bool UpdateDB;
        public string PlayerArmyData;
        public int[] PlayerIventory;


    }

    class PlayerPVP_LocalPlayerStatusUpdateResponse
    {
        public ServerRequestErrorType errortype;

    }

    /// <summary>
    /// Three request modes: a random opponent, an opponent by UID, or, with JustGetInventory, only
    /// that UID's inventory.
    /// </summary>
    class PVPgetOpponentRequest
    {
        public bool GetRandomOpponent;

        public string GetThisOpponent_UID;

        public bool JustGetInventory;
    }

    /// <summary>
    /// InventoryStatus becomes PlayerInventory for own-inventory replies and is passed to opponent
    /// setup otherwise.
    /// </summary>
    class PlayerPVPDataResponse
    {
        public string Army;
        public ServerRequestErrorType errortype;
        public int[] InventoryStatus;
        public string UID_OfThisEnemy;
        public string DisplayName;
    }

    /// <summary>
    /// Parallel arrays: ModByThis[i] is the change applied to pvpinventorycategory[i] for the given
    /// UID.
    /// </summary>
    class UpdateBattleResultsRequest
    {
        public string UIDToUpdate;

        public PVP_INVENTORYORDER[] pvpinventorycategory;
        public int[] ModByThis;
        public UpdateBattleResultsRequest(PVP_INVENTORYORDER[] _inventoryCategory, string _UIDToUpdate, int[] _ModByThis)
        {
            pvpinventorycategory = _inventoryCategory;
            UIDToUpdate = _UIDToUpdate;
            ModByThis = _ModByThis;
        }

    }

    class UpdateBattleResultsResponse
    {
        public ServerRequestErrorType errortype;
    }
}
