/*
 * Keeps the player's friends as FriendEntry objects, each holding one or more social accounts, and
 * merges incoming account lists into them. AddFriend checks every incoming pair against every
 * friend. With no match it creates a new entry; with exactly one match it folds the remaining
 * pairs into the matched friend. GetFriendByID and DoesAnyFriendHaveThisID look a friend up by
 * social type and UID, returning an index, or null when nothing matches.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using SEngine;
using BrasaVel.User;
using Spring.Comms;
using Java.Lang;
using BrasaVel.ServerQuery;

namespace BrasaVel.Friends
{
    public class FriendsList
    {
        public List<FriendEntry> friends;

        public bool HasFriendNamesToGet;

        public FriendsList()
        {
            // A new FriendsList starts with an empty list.
            if (friends == null)
            {//we dont have a saved list
                friends = new List<FriendEntry>();
            }
        }

        public void UpdateFriendsList()
        {
            if (HasFriendNamesToGet)
            {
                if (!ServerQueryManager.IsRunningServerRequest)
                {//No Requests so we can call a new one
                }
            }
        }

        public FriendEntry GetFriendByID(SocialType socialtype, string UID, out bool ThisFriendExists)
        {
            // ThisFriendExists is true exactly when the returned entry is non-null.
            ThisFriendExists = false;

            // -1 means no friend has a pair of this type with this UID.
            int FriendId = DoesAnyFriendHaveThisID(socialtype, UID);

            if (FriendId != -1)
            {
                ThisFriendExists = true;
                return friends[FriendId];
            }

            return null;
        }

        /// <summary>
        /// Scans every friend without stopping early, so when several friends share the UID the
        /// index of the last one is returned; an empty list gives -1.
        /// </summary>
        int DoesAnyFriendHaveThisID(SocialType socialtype, string UID)
        {
            int Value = -1;
            bool ThisUIDExists = false;
            for (int j = 0; j < friends.Count; j++)
            {
                SocialPair Pair = friends[j].socialdata.GetThisSocialPair(socialtype, out ThisUIDExists);

                // Pair's UID is only compared when the holder reported that a pair of this type
                // exists.
                if (ThisUIDExists)
                {
                    if (UID == Pair.UID)
                    {
                        Value = j;
                    }
                }
            }
            return Value;
        }

        public void AddFriend(List<SocialPair> socialPairs_UID_Name_Type, bool DoNotChangeDisplayNameIfDifferent = false)
        {
            // X holds the matched friend's index and Y the index of the incoming pair that matched
            // it.
            List<Vector2Int> MatchingIndex = new List<Vector2Int>();
            for (int j = 0; j < socialPairs_UID_Name_Type.Count; j++)
            {
                for (int i = 0; i < friends.Count; i++)
                {
                    bool IsAMatch = friends[i].socialdata.AlreadyHasThisUID(socialPairs_UID_Name_Type[j].GetThisSocialtype(), socialPairs_UID_Name_Type[j].UID, socialPairs_UID_Name_Type[j].GetDisplayName(), DoNotChangeDisplayNameIfDifferent);
                    if (IsAMatch)
                    {
                        MatchingIndex.Add(new Vector2Int(i, j));
                    }

                }
            }

            switch (MatchingIndex.Count)
            {
                case 0:
                    FriendEntry friendEntry = new FriendEntry(socialPairs_UID_Name_Type);
                    friends.Add(friendEntry);
                    break;
                // Example: incoming [GooglePlay A, Facebook B] where friend 3 already has
                // GooglePlay A gives MatchingIndex [(3,0)], so Facebook B is added to friend 3
                // with an empty access token.
                case 1:
                    for (int j = 0; j < socialPairs_UID_Name_Type.Count; j++)
                    {
                        if (j != MatchingIndex[0].Y)
                        {
                            friends[MatchingIndex[0].X].AddSocialPair(socialPairs_UID_Name_Type[j].GetThisSocialtype(), socialPairs_UID_Name_Type[j].GetDisplayName(), socialPairs_UID_Name_Type[j].UID, "");
                        }
                    }
                    break;
                default:
                    break;
            }

            if (MatchingIndex.Count > 1)
            {// more than one match so need to combine
                bool IndexesMatch = false;
                for (int j = 1; j < MatchingIndex.Count; j++)
                {
                    if (MatchingIndex[j].X != MatchingIndex[0].X)
                    {
                        IndexesMatch = true;
                    }
                }

                if (!IndexesMatch)
                {//combine changes and add missing
                    for (int j = 0; j < socialPairs_UID_Name_Type.Count; j++)
                    {
                        bool FoundMatch = false;
                        for (int i = 0; i < MatchingIndex.Count; i++)
                        {
                            if (MatchingIndex[i].Y == j)
                            {
                                FoundMatch = true;
                            }
                        }
                    }
                }
            }

        }

        public void UpdateDisplayName(string UID, SocialType socialtype, string DisplayName)
        {
            bool FoundToChange = false;
            for (int i = 0; i < friends.Count; i++)
            {
                // Every friend is checked with AlreadyHasThisUID; FoundToChange only records that
                // a match happened and does not stop the loop.
                bool IsAMatch = friends[i].socialdata.AlreadyHasThisUID(socialtype, UID, DisplayName);
                if (IsAMatch && !FoundToChange)
                {
                    //already did display name when added
                    FoundToChange = true;
                }
            }
        }
    }

    public enum PartyType
    {
        FriendsList, DIF_Clan, Count, None
    }
}
