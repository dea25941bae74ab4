/*
 * Positions the local player within leaderboard lists kept in player.livestats. Fresh Friends data
 * is rebuilt: the player's entries are removed, a new one is added from the best distance, the
 * list is sorted by ascending score, and GlobalPosition is numbered from the end so the highest
 * score is 1. Fresh AllPlayers data is stored as received. Both lists then have the player's
 * entries flagged and timestamped by SetPlayer. ReSortLeaderboardForPlayersNewScore moves the
 * player entry toward the high-score end after a new best distance.
 */
using Microsoft.Xna.Framework;
using Spring.Comms;
using System;
using System.Collections.Generic;
using System.Linq;
using FendeMex.Network.Leaderboard;
using FendeMex.Utility;

namespace FendeMex.Processors
{
    class LeaderBoardSorter
    {
        internal static void SortLeaderboardEntriesToFindPlayer_ServerFresh(Player player, List<LeaderBoardEntry> _leaderboardentries, LEADERBOARDTYPE leaderboardtype)
        {
            // The Friends branch works on the list already in livestats, not on the list passed
            // in. The AllPlayers branch stores the passed list itself.
            if (leaderboardtype == LEADERBOARDTYPE.Friends)
            {
                SortFriendsListForPlayer(ref player.livestats.Friendleaderboardentries, player);
                SetPlayer(player.livestats.Friendleaderboardentries, player, true);
            }
            else if (leaderboardtype == LEADERBOARDTYPE.AllPlayers)
            {
                player.livestats.GloballeaderboardentriesAroundMe = _leaderboardentries;
                SetPlayer(player.livestats.GloballeaderboardentriesAroundMe, player, true);
            }
        }
        /// <summary>
        /// When the player achieves a new distance score, moves the player's entry past the entries with a lower score.
        /// </summary>
        internal static void ReSortLeaderboardForPlayersNewScore(List<LeaderBoardEntry> _leaderboardentries, Player player)
        {               
            if (_leaderboardentries != null)
            {
                int ThisDistanceScore = player.stats.GetBestDistance_DisplayInt();
                bool playerentryfound = false;
                int playerposition = 0;
                // The last IsPlayer entry whose score differs from the new best is chosen. If it
                // already matches, nothing moves.
                for (int i = 0; i < _leaderboardentries.Count; i++)
                {
                    if (_leaderboardentries[i].IsPlayer)
                    {
                        if (!(ThisDistanceScore == _leaderboardentries[i].Score))
                        {
                            playerentryfound = true;
                            playerposition = i;

                        }

                    }
                }

                if (playerentryfound)
                {
                    bool PlayerInPosition = false;
                    // The list is ascending, so the entry is swapped toward the end while the next
                    // score is lower. For example, with scores 100, 200, 300, player at index 0
                    // and a new best of 250, it swaps once past 200 and stops before 300.
                    while (!PlayerInPosition)
                    {
                        if ((playerposition + 1) < _leaderboardentries.Count)
                        {
                            if (_leaderboardentries[playerposition+ 1].Score < ThisDistanceScore)
                            {
                                UtilityFunction.SwapListElements(_leaderboardentries, playerposition, playerposition + 1);
                                playerposition += 1;

                            }
                            else
                            {
                                PlayerInPosition = true;
                            }
                        }
                        else
                        {
                            PlayerInPosition = true;
                        }
                    }


                }

            }

            }

        private static void SortFriendsListForPlayer(ref List<LeaderBoardEntry> _leaderboardentries, Player player)
        {
            bool HasSocialDataForUserID;
            string UserID = player.socialData.GetThisUID(Game1.sLocal.SocialType, out HasSocialDataForUserID);
            //remove all the instances of the player in the leaderboards list
            //then add the player and sort.
            //if the player is a friend then for gods sake dont send an entry for just the player or we will end up with the same player twice!
            for (int i = _leaderboardentries.Count - 1; i > -1; i--)
            {
                if (_leaderboardentries[i].UserID == UserID)
                {
                    _leaderboardentries.RemoveAt(i);
                }
            }

            // The player's own entry uses the best display distance, the main display name and the
            // UID for the local social type.
            LeaderBoardEntry leaderboardentry = new LeaderBoardEntry(player.stats.GetBestDistance_DisplayInt(), player.socialData.GetMainDisplayName(), UserID, Game1.sLocal.SocialType);
            leaderboardentry.IsPlayer = true;
            _leaderboardentries.Add(leaderboardentry);
            // Ascending by score. List.Sort is not stable, so entries with equal scores can change
            // order.
            _leaderboardentries.Sort((x, y) =>
            {
                if (x.Score < y.Score)
                {
                    return -1;
                }
                else if (x.Score > y.Score)
                {
                    return 1;
                }
                return 0;
            }
                );

            //now sort the list global position
            int GeneratePosition = 1;
            // Numbering starts from the end. With three entries, the last (highest score) gets 1
            // and the first gets 3.
            for (int i = _leaderboardentries.Count - 1; i > -1; i--)
            {
                _leaderboardentries[i].GlobalPosition = GeneratePosition;
                GeneratePosition++;
            }

        }

        private static void SetPlayer(List<LeaderBoardEntry> _leaderboardentries, Player player, bool AddTimeStamp = false)
        {


            int TimesThisID = 0; //player might have multiple name changes and we must record thm all

            for (int i = 0; i < _leaderboardentries.Count; i++)
            {
                bool HasSocialDataForUserID;
                // Each entry is checked against the player's UID for that entry's own social type,
                // so entries from different platforms can all be flagged as the player.
                if (player.socialData.GetThisUID(_leaderboardentries[i].socialtype, out HasSocialDataForUserID) == _leaderboardentries[i].UserID)
                {
                    if (AddTimeStamp)
                    {
                        bool sucess;
                        // The receive time comes from the game's time manager; the success flag it
                        // returns is not checked.
                        _leaderboardentries[i].TimeThisEntryWasRecieved = Game1.timemanager.GetDateTimeNow(out sucess); //used to see if the date has changed after this
                    }
                    TimesThisID++;
                    _leaderboardentries[i].IsPlayer = true;

                }

            }
        }
    }
}
