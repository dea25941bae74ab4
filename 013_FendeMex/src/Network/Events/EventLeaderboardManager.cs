/*
 * Tracks the player's position on an event leaderboard in static state that is shared with the
 * reward verification screen and the pre-battle score display. GetEventLeaderboardPosition only
 * marks a request as wanted, records the board ID and sets the position to -2 while it is pending.
 * SetEventLeaderboardFromServerResponse then clears both request flags and publishes the rank and
 * score from the first returned entry, or -1 when the list is empty. The board ID comes from the
 * earlier request, so a response is applied to the most recently requested board.
 */
using System;
using FendeMex.Network.Leaderboard; 

using SEngine;

namespace FendeMex.Network.Events
{
    class EventLeaderboardManager
    {
        internal static string IDToGet;

        internal static bool RequestLeaderBoardNow = false;
        internal static bool GettingEventLeaderBoard = false;

        internal static int CurrentEventLeaderboardPosition;
        internal static int CurrentEventScore;

        internal static bool NewPositionSet = false;
        internal static bool LeaderboardHasBeenSet; 

        internal static int CurrentLeaderBoardID;
        private static int getThisLeaderboard;

        public void UpdateEventLeaderboardManager()
        {
        }
        internal static void GetEventLeaderboardPosition(int LeaderboardID, Player player)
        {
            // Calls are ignored while a request is wanted or in flight, so a second call cannot
            // overwrite getThisLeaderboard mid-request.
            if (RequestLeaderBoardNow == false)
            {
                if (GettingEventLeaderBoard == false)
                {
                    int type = 0;

                    // A poll is made only when the player has a local score, the party has more
                    // than one other member, or ForceCO_OPLeaderboardPoll is set. Example: a score
                    // of 0 with a party size of 1 excluding self sends nothing.
                    if ((player.stats.GetEventScoreFullScoreLocal(LeaderboardID, player) > 0) || (player.worldbossstatus.GetPartySize_ExcludingSelf(LeaderboardID) > 1) || (FlagSettings.ForceCO_OPLeaderboardPoll))
                    {
                        RequestLeaderBoardNow = true;

                        getThisLeaderboard = LeaderboardID;
                        IDToGet = Convert.ToString(LeaderboardID);

                        // -2 marks a pending lookup; -1 is used later for an unranked result.
                        CurrentEventLeaderboardPosition = -2;
                    }
                    else
                    {
                        RequestLeaderBoardNow = false;
                    }
                }
            }
        }


        internal static void SetEventLeaderboardFromServerResponse(GetLeaderBoardResponse leaderboardresponse, Player player)
        {
            RequestLeaderBoardNow = false;
            GettingEventLeaderBoard = false;
            FendeMex.Events.RewardsScreen.RewardVerify.VerifyRewardScreen.errorresponse = leaderboardresponse.errortype;
            // The empty-list check runs before the error type is looked at, so even an error
            // response with no entries is treated as unranked with score 0.
            if (leaderboardresponse.leaderboardentries.Count == 0)
            {
                FendeMex.Events.RewardsScreen.RewardVerify.VerifyRewardScreen.Rankz = -1;
                CurrentEventLeaderboardPosition = -1;
                FendeMex.Events.RewardsScreen.RewardVerify.VerifyRewardScreen.LeaderboardEntries_WereZero_PlayerIsNotRankedOnThisBoard = true;
                CurrentEventScore = 0;
                //this would occur if the server does not have any information at all regarding this leaderboard
            }
            else
            {
                switch (leaderboardresponse.errortype)
                {
                    case ServerRequestErrorType.NoError_EverythingIsGreat:
                        FendeMex.Events.RewardsScreen.RewardVerify.VerifyRewardScreen.LeaderboardEntries_WereZero_PlayerIsNotRankedOnThisBoard = false;
                        // Rankz is overwritten only when the reward screen is waiting, and that
                        // wait is ended here.
                        if (FendeMex.Events.RewardsScreen.RewardVerify.VerifyRewardScreen.WaitingForLeaderboard)
                        {
                            FendeMex.Events.RewardsScreen.RewardVerify.VerifyRewardScreen.WaitingForLeaderboard = false;
                            FendeMex.Events.RewardsScreen.RewardVerify.VerifyRewardScreen.Rankz = leaderboardresponse.leaderboardentries[0].GlobalPosition;
                        }

                        // Only the first entry is read. Its position and score become the current
                        // values and are also copied into livestats together with the requested
                        // board ID.
                        CurrentEventLeaderboardPosition = leaderboardresponse.leaderboardentries[0].GlobalPosition;
                        player.livestats.CurrentEvLB = leaderboardresponse.leaderboardentries[0].GlobalPosition;
                        player.livestats.ELBID = getThisLeaderboard;
                        LeaderboardHasBeenSet = true;
                        NewPositionSet = true;
                        CurrentLeaderBoardID = getThisLeaderboard;
                        CurrentEventScore = leaderboardresponse.leaderboardentries[0].Score;
                        // Notifies the pre-battle score display with the requested board ID and
                        // the new rank.
                        FendeMex.Events.PreBattleDisplay.ScoreManager.RankWasReturned(CurrentLeaderBoardID, CurrentEventLeaderboardPosition);
                        break;
                    default:
                        // On an error response that has entries, the current position keeps its
                        // earlier value, such as -2 after a request. Only a waiting reward screen
                        // is reset to rank -1 and score -1.
                        if (FendeMex.Events.RewardsScreen.RewardVerify.VerifyRewardScreen.WaitingForLeaderboard)
                        {
                            FendeMex.Events.RewardsScreen.RewardVerify.VerifyRewardScreen.WaitingForLeaderboard = false;
                            FendeMex.Events.RewardsScreen.RewardVerify.VerifyRewardScreen.Rankz = -1;
                            FendeMex.Events.RewardsScreen.RewardVerify.VerifyRewardScreen.LeaderboardEntries_WereZero_PlayerIsNotRankedOnThisBoard = false;
                            CurrentEventScore = -1;
                        }
                        
                        break;
                }            
            }
        }
    }
}
