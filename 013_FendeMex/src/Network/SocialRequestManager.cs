/*
 * Drives the player's account requests to the server, starting at most one per
 * UpdateSocialRequestManager call in a fixed priority: ghosting, sub-account registration, friend
 * code, display name, then friend lookup by code. Each branch sets its waiting flag before handing
 * a request and a callback to a Do object, and the matching ServerResponded method clears that
 * flag whatever the result. A registration reply that reveals a different Selvanex ID fills
 * OldSelvanexUID and NewSelvanexUID and sets GHOSTPIXONIDNOW. The following updates then send the
 * ghost request until it succeeds or has failed too often.
 */
using Spring.Comms;
using FendeMex.Network.Messages.MessageTypes;
using FendeMex.Network.SignInContainer;
using FendeMex.Server;
using FendeMex.TownMenu.Options.OptionsSubScreen;
using FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen.FriendCode.Wait;

namespace FendeMex.Network
{
    /// <summary>
    /// Handles linking social accounts, moving a player's sub-accounts onto another Selvanex ID,
    /// friend codes and display-name registration. At most one request is outstanding: any waiting
    /// flag makes the update return early.
    /// </summary>
    class SocialRequestManager
    {
        /// <summary>
        /// Set when the display-name request goes out; ServerRespondedToRegisterNameRequest clears
        /// it on any reply.
        /// </summary>
        private bool WaitingForServerToRegisterName=false;
        /// <summary>
        /// Set before a sub-account request is sent. It is cleared by the reply, or at once for
        /// APPLE and for FACEBOOK when there is no Selvanex ID.
        /// </summary>
        private bool WaitingForServerToRegisterSubAccount = false;
        /// <summary>
        /// Set together with HasStartedGhosting when the ghost request goes out; cleared by
        /// ServerRespondedToGhostRequest.
        /// </summary>
        private bool WaitingForServerToFinishGhosting = false;
        /// <summary>
        /// Set while the friend-code request is pending; cleared by its reply.
        /// </summary>
        private bool WaitingForServerToDeliverDriendCode = false;
        /// <summary>
        /// Set while a friend lookup by code is pending; cleared by its reply.
        /// </summary>
        private bool Server_WaitingToFindFriendWithCoee = false;

        /// <summary>
        /// Set when registration finds the account belongs to another Selvanex ID. Old is the local
        /// ID and New is the server's.
        /// </summary>
        internal static string OldSelvanexUID;
        internal static string NewSelvanexUID;
        /// <summary>
        /// Counts failed ghost replies and is reset only in GhostingIsComplete. The fourth failure
        /// makes it 4, which is above 3 and ends the retries.
        /// </summary>
        internal static int GhiostingCounter;

        /// <summary>
        /// Keeps the ghost request from going out again on every update while GHOSTPIXONIDNOW stays
        /// set. Each reply clears it, so a failure leads to a resend on the next update.
        /// </summary>
        internal static bool HasStartedGhosting = false;
        internal static bool GhostingSuccess = false;
        /// <summary>
        /// Set by a registration conflict. While it is set, no other branch runs, even after the
        /// ghost request has been sent.
        /// </summary>
        internal static bool GHOSTPIXONIDNOW = false;
        /// <summary>
        /// Cleared when ghosting completes; this class never sets it.
        /// </summary>
        internal static bool BlockSaveWhileGhosting = false;
        /// <summary>
        /// Set on a registration conflict and not cleared in this class.
        /// </summary>
        internal static bool WaitingForAllFriendsToRecieveNewUID_AfterGosting = false;
        /// <summary>
        /// Set on a registration conflict and cleared by any ghost reply.
        /// </summary>
        internal static bool WaitingForGostingServerResponse = false;
        
        
        /// <summary>
        /// The third parameter carries the social type being registered back to the reply handler,
        /// which needs it for conflicts and for RegisterSubAccountWithServer.
        /// </summary>
        public delegate void DEL_ServerRespondedRegisterAccountRequest(RegisterAccountResponse registeraccountresponse, Player player, SocialType socialtypeThePlayerWasTryingToRegisterAsASubAccount);

        
        
        
        public void UpdateSocialRequestManager(Player player)
        {
            
            if (WaitingForServerToRegisterName == true)
            {
                return;
            }
            if (WaitingForServerToRegisterSubAccount == true)
            {
                return;
            }
            if (WaitingForServerToFinishGhosting == true)
            {
                return;
            }
            if (WaitingForServerToDeliverDriendCode == true)
            {
                return;
            }
            if (Server_WaitingToFindFriendWithCoee == true)
            {
                return;
            }


            if (GHOSTPIXONIDNOW == true)
            {
                if (HasStartedGhosting == false)
                {
                    WaitingForServerToFinishGhosting = true;
                    HasStartedGhosting = true;
                    CreateGhostAccountRequest ghostrequest_NewSelvanexUIDAssigned = new CreateGhostAccountRequest();
                    
                    // The local ID is the one given up and the server's ID is the one kept,
                    // matching how ServerRespondedRegisterAccountRequest fills the two fields.
                    ghostrequest_NewSelvanexUIDAssigned.GhostedSelvanexUID = OldSelvanexUID;
                    ghostrequest_NewSelvanexUIDAssigned.ExistingSelvanexID_ToBeRetained = NewSelvanexUID;
                    
                    // Selvanex, game-account and unlogged entries are left out, and so is the
                    // social type that caused the conflict. The three lists added below stay
                    // index-aligned.
                    for (int i = 0; i < player.socialData.socials.Count; i++)
                    {
                        if (player.socialData.socials[i].socialsignintype ==  SocialType.UNKNOWNKLOGGED)
                        {
                            continue;
                        }
                        if (player.socialData.socials[i].socialsignintype == SocialType.SELVANEX_ID)
                        {
                            continue;
                        }
                        if (player.socialData.socials[i].socialsignintype == SocialType.VIKING_ACCOUNT)
                        {
                            continue;
                        }


                        if (player.socialData.socials[i].socialsignintype == SignInContainer.DealWithConflict.SocialTypeThatCausedConflict)
                        {
                            
                            continue;
                        }

                        ghostrequest_NewSelvanexUIDAssigned.socail_UIDs_ToConvert.Add(player.socialData.socials[i].Social_UID);
                        ghostrequest_NewSelvanexUIDAssigned.socailsToConvert.Add (player.socialData.socials[i].socialsignintype);
                        // Each kept entry adds one access token: FACEBOOK entries take the token
                        // held by VikingFacebookHandler, and the other converted types send the
                        // text 0.
                        if (player.socialData.socials[i].socialsignintype== SocialType.FACEBOOK)
                        {
                            ghostrequest_NewSelvanexUIDAssigned.AcsTkn.Add(FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex.VikingFacebookHandler.FaceBookAccessToken);
                        }
                        else if (player.socialData.socials[i].socialsignintype == SocialType.VIKING_ACCOUNT)
                        {
                            ghostrequest_NewSelvanexUIDAssigned.AcsTkn.Add(player.socialData.AccessToken);
                        }
                        else
                        {
                            ghostrequest_NewSelvanexUIDAssigned.AcsTkn.Add("0");
                        }
                            
                        
                    }

                    // Sent through BRIMEZA_MOVETHIS_GhostRequest with
                    // ServerRespondedToGhostRequest as the reply handler.
                    BRIMEZA_MOVETHIS_GhostRequest(ghostrequest_NewSelvanexUIDAssigned, new DEL_ServerRespondedToGhostRequest(ServerRespondedToGhostRequest), player);
                }

            }
            else if (player.socialData.HasAccountToRegisterWithServer == true)
            {
                RegisterAccountRequest registeraccountrequest = new RegisterAccountRequest();
                
                // ExistingSelvanexID is filled only when a local Selvanex ID exists.
                // GetUnloggedSubaccount then fills the social type and UID through its ref
                // arguments.
                bool HasUid;
                string uid=player.socialData.GetThisUID(SocialType.SELVANEX_ID, out HasUid);
                
                if (HasUid == true)
                {
                    
                    registeraccountrequest.ExistingSelvanexID = uid;
                }
                player.socialData.GetUnloggedSubaccount (ref registeraccountrequest.socialtypeToAdd, ref registeraccountrequest.SubAccountUID);
                // The token depends on the type: FACEBOOK takes it from live stats, VIKING_ACCOUNT
                // takes it from the social data, and other types leave it unset.
                if (registeraccountrequest.socialtypeToAdd == SocialType.FACEBOOK)
                {
                    registeraccountrequest.AccessToken = player.livestats.GetFaceBookAccessToken();
                }
                if (registeraccountrequest.socialtypeToAdd == SocialType.VIKING_ACCOUNT)
                {
                    registeraccountrequest.AccessToken = player.socialData.AccessToken;
                }

                if (registeraccountrequest.socialtypeToAdd != SocialType.APPLE)
                {
                    WaitingForServerToRegisterSubAccount = true;

                    // Facebook is registered only after a Selvanex ID exists. Otherwise the flag
                    // is undone and the request is retried on a later update.
                    if (registeraccountrequest.socialtypeToAdd == SocialType.FACEBOOK)
                    {
                        if (player.socialData.HasSelvanexID == false)
                        {
                            WaitingForServerToRegisterSubAccount = false;
                            return;
                        }
                    }
                    DoSecondaryAccountLogin dosecondaryaccountlogin = new DoSecondaryAccountLogin(registeraccountrequest, new SocialRequestManager.DEL_ServerRespondedRegisterAccountRequest(ServerRespondedRegisterAccountRequest), player);
                }
                // APPLE accounts are never sent; clearing HasAccountToRegisterWithServer stops
                // this branch from rebuilding the request on every update.
                if (registeraccountrequest.socialtypeToAdd == SocialType.APPLE)
                {
                    WaitingForServerToRegisterSubAccount = false;
                    player.socialData.HasAccountToRegisterWithServer = false;
                }
            }
            else if (player.socialData.NeedsToGetFriendCode == true)
            {
                bool HasUid;
                // A friend code is requested only when there is no UNKNOWNKLOGGED entry and a
                // VIKING_ACCOUNT UID exists. NeedsToGetFriendCode is cleared in every case, so a
                // skipped or failed request is not retried unless the flag is set again.
                player.socialData.GetThisUID(SocialType.UNKNOWNKLOGGED, out HasUid);
                if (HasUid == false)
                {
                    GetMyFriendCodeRequest getmyfriendcoderequest = new GetMyFriendCodeRequest();
                    bool HasThisUID;
                    getmyfriendcoderequest.VikingUID = player.socialData.GetThisUID(SocialType.VIKING_ACCOUNT, out HasThisUID);
                    player.socialData.NeedsToGetFriendCode = false;
                    if (HasThisUID == true)
                    {
                        WaitingForServerToDeliverDriendCode = true;
                        DoGetFCodeRequest dogetfcoderequest = new DoGetFCodeRequest(getmyfriendcoderequest, new DEL_ServerRespondedToGetMyFriendCodeRequest(ServerRespondedToGetMyFriendCodeRequest), player);
                    }
                }
                else
                {
                    player.socialData.NeedsToGetFriendCode = false;
                }
            }
            else if (player.socialData.NeedToRegisterNewDisplayNameWithServer == true)
            {
                bool ApplyDelay;
                // Throttled by LastTimeNewNameRegistered: if the last attempt was at 12:00,
                // nothing is sent before 12:05. The time is stored before sending, so a failed
                // attempt also waits five minutes.
                if (Game1.timemanager.GetDateTimeNow(out ApplyDelay, false) > player.livestats.LastTimeNewNameRegistered.AddMinutes(5))
                {
                    player.livestats.LastTimeNewNameRegistered = Game1.timemanager.GetDateTimeNow(out ApplyDelay, false);
                    WaitingForServerToRegisterName = true;
                    //Send the name to the server .
                    UpdateMyDisplayNameRequest updatemynamerequest = new UpdateMyDisplayNameRequest();
                    updatemynamerequest.name = player.socialData.GetMainDisplayName();
                    DoUpdateDisplayNameRequest doupdatedisplaynamerequest = new DoUpdateDisplayNameRequest(updatemynamerequest, player, new DEL_ServerRespondedToRegisterNameRequest(ServerRespondedToRegisterNameRequest));
                }               
            }
            else if (player.livestats.FindMyFriendWithACode)
            {
                
                // The lookup flag is one-shot and is cleared before sending;
                // WaitFriend.WaitComplete stays false until the reply arrives.
                player.livestats.FindMyFriendWithACode = false;
                Server_WaitingToFindFriendWithCoee = true;
                WaitFriend.WaitComplete = false;
                GetFriendWithFriendCodeRequest getfriendwithcoderequest = new GetFriendWithFriendCodeRequest();
                getfriendwithcoderequest.FriendCode = player.livestats.FriendCodeToFind;
                DoGetVikingsIDFromFriendCodeServer dogvikingsidfromFriendcodeserver = new DoGetVikingsIDFromFriendCodeServer(getfriendwithcoderequest, player, new DEL_ServerRespondedToTryingToGetFriendWithCode(ServerRespondedToTryingToGetFriendWithCode));
            }


          




        }



        public void BRIMEZA_MOVETHIS_RegisterNewNameWithServer(UpdateMyDisplayNameRequest request, Player player, DEL_ServerRespondedToRegisterNameRequest outdelegate)
        {
            
        }
        /// <summary>
        /// A failed reply only clears the waiting flag and leaves
        /// NeedToRegisterNewDisplayNameWithServer set, so the name is sent again once the
        /// five-minute throttle passes. Success saves and rechecks for unlogged sub-accounts.
        /// </summary>
        public void ServerRespondedToRegisterNameRequest(UpdateMyDisplayNameResponse response, Player player)
        {
            WaitingForServerToRegisterName = false;
            if (response.errortype == ServerRequestErrorType.NoError_EverythingIsGreat)
            {
                player.socialData.NeedToRegisterNewDisplayNameWithServer = false;
                player.SaveThisPlayer();
                player.socialData.CheckHasAccountToRegisterWithServer();
            }
            else
            {
            }
        }

        public void BRIMEZA_MOVETHIS_GetFriendWithCode(GetFriendWithFriendCodeRequest getfriendwithcoderequest, Player player, DEL_ServerRespondedToTryingToGetFriendWithCode outdelegate)
        {
            
        }
        /// <summary>
        /// Reports the outcome to the WaitFriend screen. FriendAddedOK is set on every successful
        /// lookup, and the result of AddFriendFromUserCode_AfterServerRetrieval decides between
        /// marking a duplicate and saving the new friend.
        /// </summary>
        public void ServerRespondedToTryingToGetFriendWithCode(GetFriendWithCodeResponse response, Player player)
        {
            WaitFriend.WaitComplete = true;
            Server_WaitingToFindFriendWithCoee = false;
            if (response.errortype == ServerRequestErrorType.NoError_EverythingIsGreat)
            {
                bool DoesExist=player.friendslist.AddFriendFromUserCode_AfterServerRetrieval(player.livestats.FriendCodeToFind, response.SelvanexUID, response.DisplayName, response.VikingsUID);
                WaitFriend.FriendAddedOK = true;

                if (DoesExist)
                {
                    WaitFriend.FriendDuplicate = true;
                }
                else
                {
                    player.SaveThisPlayer();
                }
                WaitFriend.FriendName = response.DisplayName;

            }
            else if (response.errortype == ServerRequestErrorType.SerchByFriendCode_UserDidNotExist)
            {
                WaitFriend.FriendDIDNOTEXIST = true;
                WaitFriend.FriendAddError = true;
            }
            else
            {
                WaitFriend.FriendAddError = true;
            }
        }

        public delegate void DEL_ServerRespondedToRegisterNameRequest(UpdateMyDisplayNameResponse response, Player player);     
        public delegate void DEL_ServerRespondedToGetMyFriendCodeRequest(GetMyFriendCodeResponse response, Player player);

        public delegate void DEL_ServerRespondedToTryingToGetFriendWithCode(GetFriendWithCodeResponse response, Player player);

        /// <summary>
        /// The code is stored and saved only on success.
        /// </summary>
        public void ServerRespondedToGetMyFriendCodeRequest(GetMyFriendCodeResponse response, Player player)
        {
            WaitingForServerToDeliverDriendCode = false;
            if(response.errortype == ServerRequestErrorType.NoError_EverythingIsGreat)
            {
                player.socialData.SetFriendCode(response.FriendCode);
                player.SaveThisPlayer();
            }
            else
            {
            }
        }

        public delegate void DEL_ServerRespondedToGhostRequest(CreateGhostAccountResponse response, Player player);
        /// <summary>
        /// Builds DoGhostAccount with the request, callback and player; the object itself is not
        /// kept.
        /// </summary>
        public void BRIMEZA_MOVETHIS_GhostRequest(CreateGhostAccountRequest ghostrequest_NewSelvanexUIDAssigned, DEL_ServerRespondedToGhostRequest outdelegate, Player player)
        {
            
            DoGhostAccount doghostaccount = new DoGhostAccount(ghostrequest_NewSelvanexUIDAssigned, outdelegate, player);
            
        }


        public void ServerRespondedToGhostRequest(CreateGhostAccountResponse response, Player player)
        {


           
            // Both waiting flags are cleared on any reply. HasStartedGhosting is cleared too, so
            // while GHOSTPIXONIDNOW stays set the next update sends the ghost request again.
            WaitingForServerToFinishGhosting = false;
            WaitingForGostingServerResponse = false;
            if (response.errortype == ServerRequestErrorType.NoError_EverythingIsGreat)
            {
                HasStartedGhosting = false;
                GhostingSuccess = true;
                GhostingIsComplete(player);

            }
            else
            {
                GhiostingCounter++;
                HasStartedGhosting = false;

                // After the fourth failure GHOSTPIXONIDNOW is cleared, which stops the resends and
                // frees the other branches, and a not-completed message is queued. The counter
                // itself is not reset here.
                if (GhiostingCounter > 3)
                {
                    GHOSTPIXONIDNOW = false;

                    LOCALMESSAGE_GhostingNotCompleted gc = new LOCALMESSAGE_GhostingNotCompleted();

                    MessageDisplaySystem.PendingMessages.AddNewmessage(gc, player);
                }

            }



        }

        /// <summary>
        /// Resets the ghost retry counter and the flags that block ghosting and saving, then saves
        /// the player before calling RemoveFriendCodeOnGhostingSuccess. The extra message appears
        /// only if the player has used cloud save.
        /// </summary>
        internal static void GhostingIsComplete(Player player)
        {
            GhiostingCounter = 0;
            GHOSTPIXONIDNOW = false;
            BlockSaveWhileGhosting = false;

            
            player.SaveThisPlayer();


            player.socialData.RemoveFriendCodeOnGhostingSuccess();

            if (player.stats.PlayerHasUsedCloudSave == true)
            {
                LOCALMESSAGE_Ghost_UIDSwitched_HadCloudSave o = new LOCALMESSAGE_Ghost_UIDSwitched_HadCloudSave();
                MessageDisplaySystem.PendingMessages.AddNewmessage(o, player);
            }
        }

        public void BRIMEZA_MOVETHIS_DoRequestToRegisterAccount(RegisterAccountRequest request, DEL_ServerRespondedRegisterAccountRequest outdelegate, Player player)
        {
            
            RegisterAccountResponse registerccountresponse = new RegisterAccountResponse();
            registerccountresponse.errortype = ServerRequestErrorType.NoInternet;
            outdelegate.Invoke(registerccountresponse, player, SocialType.APPLE);
         
        }
        /// <summary>
        /// Handles a sub-account registration reply. Only a successful reply with a local Selvanex
        /// ID can start ghosting. When the IDs match, the social type passed back through the
        /// delegate goes to RegisterSubAccountWithServer.
        /// </summary>
        public void ServerRespondedRegisterAccountRequest(RegisterAccountResponse registerccountresponse, Player player, SocialType socialtypeThePlayerWasTryingToRegisterAsASubAccount)
        {
             
            WaitingForServerToRegisterSubAccount = false;
            if (registerccountresponse.errortype == ServerRequestErrorType.NoError_EverythingIsGreat)
            {
                bool HasSelvanexUID;
                string selvanexUID = player.socialData.GetThisUID(SocialType.SELVANEX_ID, out HasSelvanexUID);

                bool HasVikingsUID;
                string vikingsUID = player.socialData.GetThisUID(SocialType.VIKING_ACCOUNT,out HasVikingsUID);

               
                   
                if (HasSelvanexUID == true)
                {
                    // A server Selvanex ID that differs from the local one, or a server game
                    // account that differs from the local one, starts a merge: the conflict is
                    // handled and the ID move is queued for the next update.
                    if (registerccountresponse.OriginalSelvanexID != selvanexUID || (!string.IsNullOrEmpty(registerccountresponse.OriginalVikingsID) && registerccountresponse.OriginalVikingsID != vikingsUID))
                    {
                        SignInContainer.DealWithConflict.DealWithNewSelvanexUID(player, registerccountresponse.OriginalSelvanexID, registerccountresponse.OriginalVikingsID, registerccountresponse.OriginalVikingsAccessToken, socialtypeThePlayerWasTryingToRegisterAsASubAccount);
                        OldSelvanexUID = selvanexUID;
                        NewSelvanexUID = registerccountresponse.OriginalSelvanexID;
                        HasStartedGhosting = false;
                        // HasStartedGhosting is cleared so the ghost branch sends a fresh request
                        // even if an earlier one had run.
                        GHOSTPIXONIDNOW = true;
                        WaitingForAllFriendsToRecieveNewUID_AfterGosting = true;
                        WaitingForGostingServerResponse = true;

                    }
                    else
                    {
                        if (selvanexUID != registerccountresponse.OriginalSelvanexID)
                        {
                           player.socialData.SignInWithNewOrExistingID("", SocialType.SELVANEX_ID, registerccountresponse.OriginalSelvanexID);
                        player.socialData.RegisterSubAccountWithServer(socialtypeThePlayerWasTryingToRegisterAsASubAccount);
                        }
                        player.socialData.RegisterSubAccountWithServer(socialtypeThePlayerWasTryingToRegisterAsASubAccount);


                      
                    }
                }
                else//THE VIKING ACCOUNT SIGNED IN FIRST THEN WE CREATED THE PIXON ACCOUNT. 
                {
                    // With no local Selvanex ID yet, the server's ID is adopted directly.
                    player.socialData.SignInWithNewOrExistingID("", SocialType.SELVANEX_ID, registerccountresponse.OriginalSelvanexID);
                }
            }
            else
            {
            }
            // Runs after every reply, failed ones included, once the waiting flag has been cleared
            // at the top.
            player.socialData.CheckHasAccountToRegisterWithServer();
            
        }
    }
}
