/*
 * Drives the client's leaderboard traffic. Each call to UpdateLeaderBoardEvents picks at most one
 * pending job in a fixed priority order and sends it through a server request object, with one of
 * the ServerResponded methods as its callback. Jobs cover reading the player's stored score,
 * submitting the best distance or an event score, downloading the server score to overwrite the
 * local one, and fetching the friends, global, world-best and event boards. The shared
 * IsWaitingForServer flag blocks new jobs until a callback clears it. CurrentLeaderBoardPollID
 * carries the event being submitted from the request to the submit callback.
 */
using Spring.Comms;
using System;
using System.Collections.Generic;
using FendeMex.Network.Events;
using FendeMex.Processors;
using FendeMex.Server;
using FendeMex.TownMenu;

namespace FendeMex.Network
{
    class LeaderBoardEvents
    {
        /// <summary>
        /// ProcessError raises this when a request fails with NoInternet, and the constructor
        /// clears it; being static, it is shared by every instance.
        /// </summary>
        internal static bool ResetAllTimes_InternetWasDisconnected;

        /// <summary>
        /// Reset to the current time by the specific-score callback and pushed forward by
        /// ProcessError: one minute for no internet, or a configured number of minutes for a
        /// timeout.
        /// </summary>
        DateTime BlockRequestUntilThisTime;

        //This is to stop multiples other than when we want. NOT TO DETERMIDED WAITING ON SERVER RESPONES BUT WHEN ONE HAS BEEN RECEIVED

        bool IsWaitingForServer;

        /// <summary>
        /// Event ID of the event score in flight, set only by the event submit branch. The submit
        /// callback treats a value above zero as an event submit and anything else as a
        /// best-distance submit, which is why it is set to -1 once an event outcome has been
        /// handled.
        /// </summary>
        int CurrentLeaderBoardPollID;
        /// <summary>
        /// Score sent with that event submit; it is passed to EventScoreSubmitted when the server
        /// accepts it.
        /// </summary>
        int CurrentEventScorePolled;

        /// <summary>
        /// Stays -1 until an event board is requested, then holds EventLeaderboardManager.IDToGet
        /// converted to an int.
        /// </summary>
        internal static int WaitingForEventScoreFromThisLeaderboard = -1;

        public LeaderBoardEvents()
        {
            ResetAllTimes_InternetWasDisconnected = false;

            IsWaitingForServer = false;

            BlockRequestUntilThisTime = DateTime.UtcNow;
        }

        public void UpdateLeaderBoardEvents(Player player)
        {
            // Only one request may be in flight: every branch that sends something sets
            // IsWaitingForServer, and each ServerResponded callback clears it at its end. The
            // else-if chain fixes the priority, so a pending best-score submit, for example, is
            // handled before any board fetch is tried.
            if (!IsWaitingForServer)
            {
                //THIS IS THE ONE WE COME TO USING ON STARTUP AND READ UP THE PROFILE
                //THIS HAS TO BE CALLED AFTER A SUBMIT TO LEADERBOARD
                if (player.livestats.getLocalPlayersScoreFromleaderboard && player.socialData.HasSelvanexID)
                {
                    //WE NEED THIS TO KNOW IF THIS PERSON'S PREVIOUSLY SUBMITTED SCORE MATCHES THAT ON THE DISTANCE STATS
                    //IF NOT WE RESUBMIT
                    //WE SET THIS TO FALSE WHEN A SCORE IS LOGGED
                    //WE SET THIS TO TRUE ON GET SCORE FROM LEADERBOARD

                    IsWaitingForServer = true;

                    bool found;
                    string UID = player.socialData.GetThisUID(SocialType.LocalGUID, out found);

                    Network.Social.Social_ID_Pair pair = new Social.Social_ID_Pair();
                    pair.Social_UID = UID;
                    pair.socialsignintype = SocialType.LocalGUID;

                    // The lookup uses only the LocalGUID ID. When the player has none, the fetch
                    // is dropped and both flags are cleared, so the next update falls through to
                    // the later branches.
                    if (found)
                    {
                       Leaderboard.GetSpecificScoreByUID_Request request = new Leaderboard.GetSpecificScoreByUID_Request(pair);

                       DoGetLeaderBoardFromSpecificID SOmething = new Server.DoGetLeaderBoardFromSpecificID(request, player, ServerRespondedToSpecificScoreRequest, Leaderboard.LEADERBOARDTYPE.None);
                    }
                    else
                    {
                        player.livestats.getLocalPlayersScoreFromleaderboard = false;
                        IsWaitingForServer = false;
                    }
                    
                }
                else if (!player.stats.BestScoreHasBeenSubmittedToLEaderboard && player.socialData.HasSelvanexID && player.stats.GetBestDistance_DisplayInt() > 0 && !player.stats.GetScoreFromServerAndOverwriteLocalOne && SpringCommManager.Singleton.ConnectedToServer)
                {
                    //We need to wait until the player has gotten their score before proceeding with this bit
                    if (player.stats.CheckDistanceStatParrity())
                    {
                        // Reached only when the local best is above zero, not yet confirmed as
                        // submitted, no server overwrite is pending and the connection is up. The
                        // request carries -1 in the event slot, unlike the event branch, which
                        // passes a real event ID.
                        IsWaitingForServer = true;

                        //submit
                        Social.Social_ID_Pair pair = player.socialData.GetBestSocialID();

                        int score = player.stats.GetBestDistance_DisplayInt();
                        string CS = player.stats.GetCS();

                        Leaderboard.SubmitToLeaderBoardRequest request = new Leaderboard.SubmitToLeaderBoardRequest(pair.Social_UID, pair.socialsignintype, score, CS, -1);

                        Server.DoAddUpdateToLeaderBoard SomeCrazylongwinding = new Server.DoAddUpdateToLeaderBoard(ServerRespondedToSubmitNewHighScore, request, player);
                    }
                    else
                    {
                        // When the parity check fails, the local best is not sent. Instead the
                        // submit is marked done and a download is queued, so a later update takes
                        // the overwrite branch below and replaces the local score with the
                        // server's.
                        player.stats.BestScoreHasBeenSubmittedToLEaderboard = true;
                        player.stats.GetScoreFromServerAndOverwriteLocalOne = true;
                    }
                }
                else if (!player.stats.NewEventScoreHasBeenSubmitted && player.socialData.HasSelvanexID && SpringCommManager.Singleton.ConnectedToServer)
                {
                    //THIS DOESNT NEED THE BIGGEST AS THIS COCNLUDES WHEN YOUR IN
                    Social.Social_ID_Pair pair = player.socialData.GetBestSocialID();

                    int score = 0;
                    int eventPollid = -1;
                    // Score and eventPollid are filled through ref. An eventPollid of 0 or less is
                    // taken to mean there is nothing to send, and the submit is just marked done.
                    string CS = player.stats.GetEventCS_ForSubmittingToLeaderboard(ref score, ref eventPollid, player);

                    if (eventPollid > 0)
                    {
                        // Kept on the instance because the submit callback does not receive the
                        // request; the callback reads these values to credit or retire this event
                        // score.
                        CurrentLeaderBoardPollID = eventPollid;
                        CurrentEventScorePolled = score;

                        IsWaitingForServer = true;

                        Leaderboard.SubmitToLeaderBoardRequest request = new Leaderboard.SubmitToLeaderBoardRequest(pair.Social_UID, pair.socialsignintype, score, CS, eventPollid);

                        // Shares ServerRespondedToSubmitNewHighScore with the best-score submit;
                        // CurrentLeaderBoardPollID is what lets that callback tell the two apart.
                        DoAddUpdateToEventBoard SomeCrazylongwinding = new DoAddUpdateToEventBoard(ServerRespondedToSubmitNewHighScore, request, player);
                    }
                    else
                    {
                        //DONT NEED TO DO ANYTHING SEE ABOVE
                        player.stats.NewEventScoreHasBeenSubmitted = true;
                    }
                }
                else if (player.stats.GetScoreFromServerAndOverwriteLocalOne && player.socialData.HasSelvanexID)
                {
                    //Called When a scrap has been found to be blocked
                    //This class can be used to get the scrap details or the player's best distance
                    player.livestats.IsDownloadingLongestDistanceScore_ToOverwriteLocal = true;
                    // Both flags change before the request goes out. The downloading flag tells
                    // the specific-score callback to overwrite rather than compare, and clearing
                    // GetScoreFromServerAndOverwriteLocalOne stops this branch from firing again.
                    player.stats.GetScoreFromServerAndOverwriteLocalOne = false;

                    //We flick this straight away in case there's problems

                    IsWaitingForServer = true;

                    bool found;
                    string UID = player.socialData.GetThisUID(SocialType.LocalGUID, out found);

                    Network.Social.Social_ID_Pair pair = new Social.Social_ID_Pair();
                    pair.Social_UID = UID;
                    pair.socialsignintype = SocialType.LocalGUID;

                    if (found)
                    {
                        Leaderboard.GetSpecificScoreByUID_Request request = new Leaderboard.GetSpecificScoreByUID_Request(pair);

                        // Same lookup and callback as the startup fetch. That callback tests
                        // getLocalPlayersScoreFromleaderboard first, so the overwrite happens only
                        // when that flag is off.
                        DoGetLeaderBoardFromSpecificID SOmething = new Server.DoGetLeaderBoardFromSpecificID(request, player, ServerRespondedToSpecificScoreRequest, Leaderboard.LEADERBOARDTYPE.None);
                    }
                    else
                    {
                        // Without a LocalGUID there is nothing to download, so the overwrite is
                        // abandoned; the queue flag was already cleared above, so it is not
                        // retried.
                        player.livestats.IsDownloadingLongestDistanceScore_ToOverwriteLocal = false;
                        IsWaitingForServer = false;
                    }
                }
                else if (player.livestats.WaitingForFriendsLeaderBoards && player.socialData.HasSelvanexID && (DateTime.UtcNow > player.livestats.NextAllowedLeaderBoardRequestForFriends || menuStateManager.menustate == MenuState.Options))
                {
                    // Cleared before the friend count is checked, so the request is consumed
                    // whether or not any friends exist. Being in the Options menu skips the
                    // five-minute wait.
                    player.livestats.WaitingForFriendsLeaderBoards = false;

                    
                    //THIS GETS FRIENDS LEADER BOARD
                    var friendids = player.friendslist.GetAllFreindsVikingUIDS();

                    if (friendids.Count > 0)
                    {
                        IsWaitingForServer = true;

                        Leaderboard.GetLeaderBoardRequest request = new Leaderboard.GetLeaderBoardRequest(player.socialData.GetBestSocialID(), friendids);

                        //TO BE ONLY DOING THIS EVERY 5 MINUTES
                        player.livestats.NextAllowedLeaderBoardRequestForFriends = DateTime.UtcNow;
                        // A request at time T makes the next allowed time T plus five minutes, so
                        // outside the Options menu this branch stays closed until then.
                        player.livestats.NextAllowedLeaderBoardRequestForFriends = player.livestats.NextAllowedLeaderBoardRequestForFriends.AddMinutes(5);

                        Server.DoGetLeaderBoard someLongWinding = new Server.DoGetLeaderBoard(request, player, ServerRespondedToLeaderBoardRequest, Leaderboard.LEADERBOARDTYPE.Friends);
                    }
                    else
                    {
                        //TRICK THE SERVER INTO THINKING IT'S RECEIVED AN EMPTY REQUEST
                        IsWaitingForServer = true;

                        // With no friends, nothing is sent. An empty response goes straight to
                        // ServerRespondedToLeaderBoardRequest, which runs synchronously and clears
                        // IsWaitingForServer again before this call returns. The next-allowed time
                        // is not advanced on this path.
                        List<Leaderboard.LeaderBoardEntry> leaderboardentries = new List<Leaderboard.LeaderBoardEntry>();

                        Leaderboard.GetLeaderBoardResponse response = new Leaderboard.GetLeaderBoardResponse(leaderboardentries);

                        ServerRespondedToLeaderBoardRequest(response, player);
                    }
                }
                else if (player.livestats.WaitingForGlobalLeaderBoards && (DateTime.UtcNow > player.livestats.NextAllowedLeaderBoardRequestForGlobal || menuStateManager.menustate == MenuState.Options))
                {
                    // Global board: unlike the friends branch, HasSelvanexID is not required. The
                    // wait is ten minutes, again skipped in the Options menu.
                    IsWaitingForServer = true;

                    //DEALS WITH REQUEST FOR GLOBAL LEADERBOARD
                    Leaderboard.GetLeaderBoardRequest request = new Leaderboard.GetLeaderBoardRequest(10, Leaderboard.LEADERBOARDTYPE.AllPlayers, player.socialData.GetBestSocialID(), 5, null);

                    //TO BE ONLY DOING THIS EVERY 10 MINUTES
                    player.livestats.NextAllowedLeaderBoardRequestForGlobal = DateTime.UtcNow;
                    player.livestats.NextAllowedLeaderBoardRequestForGlobal = player.livestats.NextAllowedLeaderBoardRequestForGlobal.AddMinutes(10);

                    Server.DoGetLeaderBoard someLongWinding = new Server.DoGetLeaderBoard(request, player, ServerRespondedToLeaderBoardRequest, Leaderboard.LEADERBOARDTYPE.AllPlayers);

                    player.livestats.WaitingForGlobalLeaderBoards = false;
                }
                else if (player.livestats.WaitingForWorldBestLeaderBoards && (DateTime.UtcNow > player.livestats.NextAllowedWorldBest || menuStateManager.menustate == MenuState.Options))
                {
                    // World-best board, handled like the global one with its own ten-minute
                    // timestamp and flag.
                    IsWaitingForServer = true;

                    //DEALS WITH REQUEST FOR WORLD BEST LEADERBOARD
                    Leaderboard.GetLeaderBoardRequest request = new Leaderboard.GetLeaderBoardRequest(10, Leaderboard.LEADERBOARDTYPE.WorldBest, player.socialData.GetBestSocialID(), 5, null);

                    //TO BE ONLY DOING THIS EVERY 10 MINUTES
                    player.livestats.NextAllowedWorldBest = DateTime.UtcNow;
                    player.livestats.NextAllowedWorldBest = player.livestats.NextAllowedWorldBest.AddMinutes(10);

                    Server.DoGetLeaderBoard someLongWinding = new Server.DoGetLeaderBoard(request, player, ServerRespondedToLeaderBoardRequest, Leaderboard.LEADERBOARDTYPE.WorldBest);

                    player.livestats.WaitingForWorldBestLeaderBoards = false;
                }
                else if (EventLeaderboardManager.RequestLeaderBoardNow && DateTime.UtcNow > player.livestats.NextAllowedEventLEaderBoardRequest && !EventLeaderboardManager.GettingEventLeaderBoard)
                {
                    // With FlagSettings.BlockEvents on, nothing is sent and no flag or time
                    // changes, so this branch is tested again on every update that reaches it.
                    if(!FlagSettings.BlockEvents)
                    {
                        WaitingForEventScoreFromThisLeaderboard = Convert.ToInt32(EventLeaderboardManager.IDToGet);

                        IsWaitingForServer = true;

                        // Keeps this branch closed while the event fetch is out; the error path of
                        // ServerRespondedToLeaderBoardRequest clears it together with
                        // RequestLeaderBoardNow.
                        EventLeaderboardManager.GettingEventLeaderBoard = true;

                        //We no longer need an amount
                        Leaderboard.GetLeaderBoardRequest request = new Leaderboard.GetLeaderBoardRequest(1, Leaderboard.LEADERBOARDTYPE.Event,
                            player.socialData.GetBestSocialID(), 0, EventLeaderboardManager.IDToGet);

                        //TO BE ONLY DOING THIS EVERY 30 SECONDS
                        player.livestats.NextAllowedEventLEaderBoardRequest = DateTime.UtcNow;
                        // Thirty-second throttle. Unlike the other board fetches, the Options menu
                        // gives no bypass here.
                        player.livestats.NextAllowedEventLEaderBoardRequest = player.livestats.NextAllowedEventLEaderBoardRequest.AddSeconds(30);

                        Server.DoGetEventBoard someLongWinding = new DoGetEventBoard(request, player, ServerRespondedToLeaderBoardRequest, Leaderboard.LEADERBOARDTYPE.Event);
                    }
                }
            }
        }

        public void EGGONE_MOVEME_SubmitRequestToServerForSpecificPlayer(Leaderboard.GetSpecificScoreByUID_Request request, Player player,
            Del_ServerRespondedToSpecificScoreRequest indelegate, Leaderboard.LEADERBOARDTYPE leaderboadtype)
        {
        }

        /// <summary>
        /// Callback for both specific-score fetches. getLocalPlayersScoreFromleaderboard is tested
        /// before the downloading flag, so the startup comparison wins if both are set;
        /// IsWaitingForServer is cleared on every path.
        /// </summary>
        public void ServerRespondedToSpecificScoreRequest(Network.Leaderboard.GetSpecificScoreByUID_Response response, Player player, Leaderboard.LEADERBOARDTYPE leaderboadtype)
        {
            //This is here incase an error is chucked up to push back on the server
            BlockRequestUntilThisTime = DateTime.UtcNow;

            if (response.errortype == ServerRequestErrorType.NoError_EverythingIsGreat)
            {
                if (player.livestats.getLocalPlayersScoreFromleaderboard)
                {
                    player.livestats.getLocalPlayersScoreFromleaderboard = false;
                    player.livestats.PreviousUploadedBestScore_Unmultiplied = response.Score;

                    //WE NEED TO CHECK HERE FOR PARRITY between the distance stats and the score sibmitted to the leaderboard

                    if (player.stats.GetBestDistance_DisplayInt() > response.Score)
                    {
                        // For example, a local best of 1200 against a server score of 1000 clears
                        // this flag, so the next update resubmits 1200. A local best of 1000 or
                        // less leaves the flag as it was.
                        player.stats.BestScoreHasBeenSubmittedToLEaderboard = false;

                        //RESUBMIT CHECK WILL GO DOWN THE MAIN LINE OF BEST SCORE SUBMIT TO LEADERBOARD
                    }

                    player.livestats.HasGotScoreFromServer = true;
                }
                else if (player.livestats.IsDownloadingLongestDistanceScore_ToOverwriteLocal)
                {
                    player.livestats.IsDownloadingLongestDistanceScore_ToOverwriteLocal = false;

                    // The downloaded score replaces the local best, and the player is saved
                    // straight after.
                    player.stats.SetBestRunFromDL(response.Score, player);

                    player.SaveThisPlayer(false, false);

                    if (player.stats.GetScoreFromServerAndOverwriteLocalOne == true)
                    {
                        player.stats.GetScoreFromServerAndOverwriteLocalOne = false;
                    }
                }
            }
            else
            {
                if (player.livestats.getLocalPlayersScoreFromleaderboard)
                {
                    // On failure the startup flag is dropped rather than kept, so this comparison
                    // will not run again unless the flag is set once more.
                    player.livestats.getLocalPlayersScoreFromleaderboard = false;
                }

                ProcessError(response.errortype);
            }

            IsWaitingForServer = false;
        }

        /// <summary>
        /// Only NoInternet and ServerTimeOut have any effect; other error types leave all state
        /// unchanged. Each call adds to the current BlockRequestUntilThisTime, so back-offs from
        /// callbacks that do not reset it first stack up.
        /// </summary>
        private void ProcessError(ServerRequestErrorType errortype)
        {
            //DEAL WITH IF THERES NO INTERNET
            if (errortype == ServerRequestErrorType.NoInternet)
            {
                BlockRequestUntilThisTime = BlockRequestUntilThisTime.AddMinutes(1);

                //WE RESET ALL THESE RATHER THAN THEN HAVE TO COUNT UP ALL THE FLAGS TO RESET THEM
                ResetAllTimes_InternetWasDisconnected = true;
            }
            else if (errortype == ServerRequestErrorType.ServerTimeOut)
            {
                BlockRequestUntilThisTime = BlockRequestUntilThisTime.AddMinutes(NetworkDataVariables.MinutesToWaitIfServerTimedOut);
            }
        }

        public void EGGONE_MOVEME_SubmittedNewScoreToServerRequest(Del_ServerRespondedToSubmitNewHighScore indelegate, Leaderboard.SubmitToLeaderBoardRequest leaderboardrequest, Player player)
        {
        }

        /// <summary>
        /// Callback for both best-score and event submits. A positive CurrentLeaderBoardPollID
        /// marks an event submit; otherwise the reply is checked against the current best distance.
        /// </summary>
        public void ServerRespondedToSubmitNewHighScore(Leaderboard.SubmitToLeaderBoardResponse response, Player player)
        {
            if (response.errortype == ServerRequestErrorType.NoError_EverythingIsGreat)
            {
                if (CurrentLeaderBoardPollID > 0)
                {
                    // The event score is recorded as submitted, and the score the server returns
                    // is stored as the co-op score for that event.
                    player.stats.EventScoreSubmitted(CurrentLeaderBoardPollID, CurrentEventScorePolled, player);

                    player.worldbossstatus.SetCoOpScore(CurrentLeaderBoardPollID, response.Score);

                    //This is to stop anything from the last Submit to Event hanging around for now
                    CurrentLeaderBoardPollID = -1;
                }
                else
                {
                    // Confirms only an exact match. If the local best has grown since the request,
                    // for example 1500 now against 1400 returned, the flag stays false and the
                    // next update submits 1500.
                    if (player.stats.GetBestDistance_DisplayInt() == response.Score)
                    {
                        player.stats.BestScoreHasBeenSubmittedToLEaderboard = true;
                    }
                }
            }
            else if (response.errortype == ServerRequestErrorType.EventWasNoLongerRunningWhenScoreWasSubmitted)
            {
                // An ended event and a used-up attempt count both retire the event score; the
                // attempt case also queues an error message for the player.
                if (CurrentLeaderBoardPollID > 0)
                {
                    player.stats.RetireEventScoreSubmitted(CurrentLeaderBoardPollID, player);

                    //This is to stop anything from the last Submit to Event hanging around for now
                    CurrentLeaderBoardPollID = -1;
                }
            }
            else if (response.errortype == ServerRequestErrorType.EventNoMoreAttempts)
            {
                if (CurrentLeaderBoardPollID > 0)
                {
                    player.stats.RetireEventScoreSubmitted(CurrentLeaderBoardPollID, player);

                    //This is to stop anything from the last Submit to Event hanging around for now
                    CurrentLeaderBoardPollID = -1;

                    List<string> MessageText = new List<string>();
                    MessageText.Add("EVENT SCORE NOT ADDED");
                    MessageText.Add("THE MAXIMUM ATTEMPTS ON THE EVENT HAS BEEN REACHED. PLEASE WAIT UNTIL THE NEXT EVENT STARTS. THE SCOR LOGGED ON THE SERVER WILL OVERRID YOUR LOCAL ONE");

                    Messages.MessageTypes.Message_Error_General ThisMessage = new Messages.MessageTypes.Message_Error_General(MessageText, "MAXIMUM EVENT ENTRIES REACHED", "LAST EVENT SCORE NOT ADDED");

                    MessageDisplaySystem.PendingMessages.AddNewmessage(ThisMessage, player);
                }
            }
            else
            {
                // Other errors change no submit flags, so a later update picks the same submit
                // again; ProcessError only moves the back-off time.
                ProcessError(response.errortype);
            }

            IsWaitingForServer = false;
        }

        /// <summary>
        /// Passes the given callback an empty response at once, without sending anything.
        /// </summary>
        public void EGGONE_MOVEME_RequestLeaderboard(Leaderboard.GetLeaderBoardRequest leaderboardrequest, Player player, Del_ServerRespondedToLeaderBoardRequest indelegate, Leaderboard.LEADERBOARDTYPE leaderboardtype)
        {
            //WE ARE TRICKING THE SERVER HERE
            List<Leaderboard.LeaderBoardEntry> leaderboardentries = new List<Leaderboard.LeaderBoardEntry>();

            Leaderboard.GetLeaderBoardResponse response = new Leaderboard.GetLeaderBoardResponse(leaderboardentries);

            indelegate.Invoke(response, player);
        }
        
        /// <summary>
        /// Callback for all board fetches. Event boards go to EventLeaderboardManager; any other
        /// type is stored by AssignLeaderBoard, and then the friends list is re-sorted to locate
        /// the player, whatever type arrived.
        /// </summary>
        public void ServerRespondedToLeaderBoardRequest(Network.Leaderboard.GetLeaderBoardResponse leaderboardresponse, Player player)
        {
            if (leaderboardresponse.errortype == ServerRequestErrorType.NoError_EverythingIsGreat)
            {
                if (leaderboardresponse.leaderboardtype == Leaderboard.LEADERBOARDTYPE.Event)
                {
                    EventLeaderboardManager.SetEventLeaderboardFromServerResponse(leaderboardresponse, player);
                }
                else
                {
                    player.livestats.AssignLeaderBoard(leaderboardresponse.leaderboardentries, leaderboardresponse.leaderboardtype);

                    LeaderBoardSorter.SortLeaderboardEntriesToFindPlayer_ServerFresh(player, player.livestats.Friendleaderboardentries, Leaderboard.LEADERBOARDTYPE.Friends);
                }
            }
            else 
            {
                if (leaderboardresponse.leaderboardtype == Leaderboard.LEADERBOARDTYPE.Event)
                {
                    // Clearing both event flags on error stops the event branch from retrying
                    // until something requests the board again.
                    EventLeaderboardManager.RequestLeaderBoardNow = false;
                    EventLeaderboardManager.GettingEventLeaderBoard = false;
                }

                ProcessError(leaderboardresponse.errortype);

            }
            
            IsWaitingForServer = false;
        }

        //This is to only get confirmation of the submission of new highscores
        //TAKEN FROM THE SERVER'S SIDE
        public string GetCS(int Score)
        {
            // The check string is built in two steps: ((Score*3-10)*2)-206, then that number's
            // decimal text with its first and last characters swapped. For example, 100 gives 290,
            // then 580, then 374, and finally "473". A score of 0 gives -226 and then "622-",
            // since the minus sign is the first character. A one-character result is returned
            // unchanged.
            int RockGemNumber;

            //I want these two methods to be interchangable
            //THIS FOR GETTING THE CS
            RockGemNumber = ((((Score * 3) - 10) * 2) - 206);

            string RockGemNumberstring = RockGemNumber.ToString();
            if (RockGemNumberstring.Length > 1)
            {
                //String with 2 characters - combine them for security
                //eg 123 to 321

                char[] ReshuffledRockGemNumberstrign = RockGemNumberstring.ToCharArray();

                char storage;

                //moves the head to end or tseruces the end to heaad

                storage = ReshuffledRockGemNumberstrign[0];
                char last = ReshuffledRockGemNumberstrign[ReshuffledRockGemNumberstrign.Length - 1];

                System.Text.StringBuilder ReshuffledRockGemNumberstringBuilder = new System.Text.StringBuilder();

                // Index 0 takes the last character, the last index takes the saved first one, and
                // the middle characters are copied in place; with two characters this is a plain
                // swap.
                for (int i = 0; i < RockGemNumberstring.Length; i++)
                {
                    if (i == 0)
                    {
                        ReshuffledRockGemNumberstringBuilder.Append(last);
                    }
                    else if (i == RockGemNumberstring.Length - 1)
                    {
                        ReshuffledRockGemNumberstringBuilder.Append(storage);
                    }
                    else
                    {
                        ReshuffledRockGemNumberstringBuilder.Append(ReshuffledRockGemNumberstrign[i]);
                    }
                }

                RockGemNumberstring = ReshuffledRockGemNumberstringBuilder.ToString();
            }

            return RockGemNumberstring;
        }


        /// <summary>
        /// Callback shapes matching ServerRespondedToLeaderBoardRequest,
        /// ServerRespondedToSubmitNewHighScore and ServerRespondedToSpecificScoreRequest, which the
        /// update passes to the request objects.
        /// </summary>
        public delegate void Del_ServerRespondedToLeaderBoardRequest(Leaderboard.GetLeaderBoardResponse leaderboardresponse, Player player);

        public delegate void Del_ServerRespondedToSubmitNewHighScore(Leaderboard.SubmitToLeaderBoardResponse response, Player player);

        public delegate void Del_ServerRespondedToSpecificScoreRequest(Leaderboard.GetSpecificScoreByUID_Response response, Player player, Leaderboard.LEADERBOARDTYPE leaderboadtype);
    }
}
