/*
 * Keeps the local player's friends as a list of Friend_tlv entries and merges incoming identities
 * into that list. Each entry holds several (social type, UID) pairs. Lookups scan the list in
 * order and compare one type's UID. The add paths either attach a message's pairs to an entry that
 * matches or append a new entry. Friend-code retrieval finds entries by Selvanex and Viking UID,
 * merges two entries that turn out to be one person by removing the higher index, and re-sorts by
 * display name. The list is saved as a count followed by each entry, and separate V35 passes walk
 * the entries already loaded.
 */
using Android.Content;
using Microsoft.Xna.Framework.Media;
using Spring.Comms;
using System;
using System.Collections.Generic;
using System.Security.Policy;
using FendeMex.Network.Messages.MessageTypes;

namespace FendeMex
{
    class FreindsList_tlv
    {
        /// <summary>
        /// Indexes returned by the lookup methods point into this list. They become stale once
        /// SortAlphabetically or the merge reorders or removes entries.
        /// </summary>
        public List<Friend_tlv> friends;
        public FreindsList_tlv()
        {
            friends = new List<Friend_tlv>();
        }
        /// <summary>
        /// Works like an insertion pass. Each entry from index 1 is swapped backward while its
        /// first character is lower than the previous entry's, comparing char codes, so uppercase
        /// sorts before lowercase and only the first two characters ever decide order. Null or
        /// empty names are overwritten with a single space as a side effect. Returns true if any
        /// swap happened. Example: ["Bob", "Ann"] compares 'A' &lt; 'B', swaps once to ["Ann",
        /// "Bob"] and returns true.
        /// </summary>
        public bool SortAlphabetically()
        {
            bool Sorted = false;
            for (int i = 0; i < friends.Count; i++)
            {
                if (i > 0)
                {
                    bool StopSorting = true;
                    int ToReplaceIndex = i;
                    // The loop runs while StopSorting is true, and each stopping branch sets it to
                    // false.
                    while (StopSorting)
                    {
                        if (ToReplaceIndex > 0)
                        {
                            if (string.IsNullOrEmpty(friends[ToReplaceIndex].CurrentDisplayName)  || friends[ToReplaceIndex].CurrentDisplayName.Length == 0)
                            {
                                friends[ToReplaceIndex].CurrentDisplayName = " ";
                            }
                            if (string.IsNullOrEmpty(friends[ToReplaceIndex - 1].CurrentDisplayName))
                            {
                                friends[ToReplaceIndex - 1].CurrentDisplayName = " ";
                            }

                            // Both the moved entry and the previous entry are blanked above, so
                            // reading [0] of either is safe.
                            if (friends[ToReplaceIndex].CurrentDisplayName[0] < friends[ToReplaceIndex - 1].CurrentDisplayName[0])
                            {
                                // Swaps the entry one step toward the front and keeps comparing it
                                // at its new position.
                                Friend_tlv originalfriend = friends[ToReplaceIndex - 1];
                                friends[ToReplaceIndex - 1] = friends[ToReplaceIndex];
                                friends[ToReplaceIndex] = originalfriend;
                                ToReplaceIndex--;
                                Sorted = true;
                            }
                            else if (friends[ToReplaceIndex].CurrentDisplayName[0] == friends[ToReplaceIndex - 1].CurrentDisplayName[0])
                            {
                                // On a first-character tie, a second walk swaps backward by the
                                // second character. It continues only while both names are longer
                                // than one character and still share the first character, and any
                                // other outcome ends both walks. Example: ["Cz", "Ca"] ties on
                                // 'C', and 'a' < 'z' swaps them to ["Ca", "Cz"].
                                bool DoneCheckinSecondNames = true;
                                int IndexOfSecondName = ToReplaceIndex;
                                while (DoneCheckinSecondNames)
                                {
                                    if (IndexOfSecondName > 0)
                                    {
                                        if (friends[IndexOfSecondName - 1].CurrentDisplayName.Length > 1 && friends[IndexOfSecondName].CurrentDisplayName.Length > 1)
                                        {
                                            if (friends[IndexOfSecondName].CurrentDisplayName[1] < friends[IndexOfSecondName - 1].CurrentDisplayName[1]
                                                && friends[IndexOfSecondName].CurrentDisplayName[0] == friends[IndexOfSecondName - 1].CurrentDisplayName[0])
                                            {
                                                Friend_tlv originalfriend = friends[IndexOfSecondName - 1];
                                                friends[IndexOfSecondName - 1] = friends[IndexOfSecondName];
                                                friends[IndexOfSecondName] = originalfriend;
                                                IndexOfSecondName--;
                                                Sorted = true;
                                            }
                                            else
                                            {
                                                DoneCheckinSecondNames = false;
                                                StopSorting = false;
                                            }
                                        }
                                        else
                                        {
                                            DoneCheckinSecondNames = false;
                                            StopSorting = false;
                                        }




                                    }
                                    else
                                    {
                                        // Reaching the front ends only this inner walk.
                                        // StopSorting stays true, so the outer loop compares again
                                        // at ToReplaceIndex, which the inner swaps did not move;
                                        // in the ["Ca", "Cz"] case that comparison then stops.
                                        DoneCheckinSecondNames = false;
                                    }


                                }
                            }
                            else
                            {
                                StopSorting = false;
                            }
                        }
                        else
                        {
                            StopSorting = false;
                        }
                    }
                }
            }
            return Sorted;
        }
        void RecursiveSort(int IndexToSort)
        {
            
        }
        /// <summary>
        /// Treats message.st and message.stuid as parallel lists, where pair i is a social type and
        /// its UID, so stuid needs at least st.Count items. A Viking pair is tried first as the
        /// identity key; otherwise each pair is tried in turn. A match gets every pair merged in
        /// under message.DName, and no match creates one new entry.
        /// </summary>
        public void AddFriendsFromMessage(Message_AddFriend message)
        {
            string UIDFromMessage;
            int UIDIndex = -1; //Someone Could send msg with a null primary UID
            int SocialsAlreadyHaveThisUID;

            //Finding UIdIndex
            for (int i = 0; i < message.st.Count; i++)
            {
                // If several Viking pairs appear, the last one is used.
                if (message.st[i] == SocialType.Viking)
                {
                    UIDIndex = i;
                }
            }


            SocialsAlreadyHaveThisUID = -1;
            //Finding This Friend Already
            if (UIDIndex > -1)
            {
                SocialsAlreadyHaveThisUID = DoesAnyFriendHaveThisID(SocialType.Viking, message.stuid[UIDIndex]);
            }


            if (SocialsAlreadyHaveThisUID >= 0)
            {
                for (int i = 0; i < message.st.Count; i++)
                {
                    friends[SocialsAlreadyHaveThisUID].AddNewOrExistingID(message.DName, message.st[i], message.stuid[i]);
                }
            }
            else
            {
                for (int i = 0; i < message.st.Count; i++)
                {
                    //if we have not found a friend already we should.....
                    if (SocialsAlreadyHaveThisUID < 0)
                    {
                        //Check for individual ids
                        SocialsAlreadyHaveThisUID = DoesAnyFriendHaveThisID(message.st[i], message.stuid[i]);
                    }
                }

                //if still not found this is a new friend to add
                if (SocialsAlreadyHaveThisUID == -1)
                {
                    Friend_tlv newfriend = new Friend_tlv();
                    for (int i = 0; i < message.st.Count; i++)
                    {
                        newfriend.AddNewOrExistingID(message.DName, message.st[i], message.stuid[i]);
                    }

                    // Srce is a byte cast straight to SocialType, and on this path it is set only
                    // for a newly created entry.
                    newfriend.FirstSocialTypeEverUsed = (SocialType)message.Srce;

                    friends.Add(newfriend);

                }
                else
                {
                    for (int i = 0; i < message.st.Count; i++)
                    {
                        friends[SocialsAlreadyHaveThisUID].AddNewOrExistingID(message.DName, message.st[i], message.stuid[i]);
                    }
                }
            }

        }
        /// <summary>
        /// Returns the index of the last friend whose UID of this social type equals UID, or -1.
        /// Friends without that type are skipped through the Worked flag, and the string comparison
        /// is ordinal.
        /// </summary>
        int DoesAnyFriendHaveThisID(SocialType socialtype, string UID)
        {
            int FriendIndex = -1;
            bool Worked = false;

            for (int i = 0; i < friends.Count; i++)
            {
                string NowUID = friends[i].GetThisUID(socialtype, out Worked);
                if (Worked)
                {
                    if (UID == NowUID)
                    {
                        FriendIndex = i;
                    }
                }
            }
            return FriendIndex;
        }

        /// <summary>
        /// The social type comes from mapping the deprecated Google enum value. Returns true when a
        /// new entry was appended and false when some friend already had GCfriend.id for that type;
        /// the list is not re-sorted.
        /// </summary>
        public bool TryToAddFriendFromFromSpringCenter(SpringCenterManager.FriendData GCfriend)
        {
            bool YouAlreadyHaveThisFriend = false;
            SocialType socialtype = BrasaVel.SocialPair.GetSocialManager_SocialType_DeprecateToSocialType(BrasaVel.SocialManager_SocialType_Deprecate.GoogleSocialType);
            int Index = 0;


            for (int i = 0; i < friends.Count; i++)
            {
                bool Worked;
                string NowUID = friends[i].GetThisUID(socialtype, out Worked);
                if (Worked)
                {
                    if (NowUID == GCfriend.id)
                    {
                        YouAlreadyHaveThisFriend = true;
                    }
                }

            }

            //After Checking All Friends Still Havent found friend and Added
            if (!YouAlreadyHaveThisFriend)
            {
                Friend_tlv newfriend = new Friend_tlv();
                newfriend.SetUpNewFriend(socialtype, GCfriend.id, GCfriend.displayName);
                friends.Add(newfriend);
            }



            return !YouAlreadyHaveThisFriend;

        }
        /// <summary>
        /// Only updates existing entries: it adds nothing and returns false when no pair matches.
        /// The first pair in message order that matches any friend stops all further searching
        /// through the guard flag.
        /// </summary>
        public bool RemotePlayerJustAddedMeAsAFriend(Message_AddFriend messagefrompotentiallynewfriendwhoaddedmeremoteley)
        {
            bool I_AlreadyHave_PrimaryFreindType = false;

            string uid = "";
            bool Worked;
            for (int i = 0; i < messagefrompotentiallynewfriendwhoaddedmeremoteley.st.Count; i++)
            {
                if (!I_AlreadyHave_PrimaryFreindType)
                {
                    for (int j = 0; j < friends.Count; j++)
                    {
                        if (!I_AlreadyHave_PrimaryFreindType)
                        {
                            bool cansee = false;
                            uid = friends[j].GetThisUID(messagefrompotentiallynewfriendwhoaddedmeremoteley.st[i], out Worked);
                            if (Worked)
                            {
                                if (uid == messagefrompotentiallynewfriendwhoaddedmeremoteley.stuid[i])
                                {
                                    I_AlreadyHave_PrimaryFreindType = true;
                                    //We Found the Same friend and add the rest of data
                                    for (int k = 0; k < messagefrompotentiallynewfriendwhoaddedmeremoteley.st.Count; k++)
                                    {
                                        // On a match, every pair of the message is merged into
                                        // that friend. Srce then overwrites
                                        // FirstSocialTypeEverUsed, whereas AddFriendsFromMessage
                                        // sets it only on new entries.
                                        friends[j].AddNewOrExistingID(messagefrompotentiallynewfriendwhoaddedmeremoteley.DName, messagefrompotentiallynewfriendwhoaddedmeremoteley.st[k], messagefrompotentiallynewfriendwhoaddedmeremoteley.stuid[k]);
                                    }

                                    friends[j].FirstSocialTypeEverUsed = (SocialType)messagefrompotentiallynewfriendwhoaddedmeremoteley.Srce;

                                }
                            }
                        }
                    }
                }
            }

            return I_AlreadyHave_PrimaryFreindType;
        }
        /// <summary>
        /// Appends only when SetUpNewFriend reports success. The list is not searched first for an
        /// entry with the same Facebook id.
        /// </summary>
        public void AddFacebookFriend(BrasaVel.Facebook.FacebookUser facebookuser)
        {
            Friend_tlv newfriendfacebook = new Friend_tlv();
            bool WasAbleToAdd = newfriendfacebook.SetUpNewFriend(SocialType.Facebook, facebookuser.id, facebookuser.name);
            if (WasAbleToAdd)
            {
                friends.Add(newfriendfacebook);
            }
        }
        /// <summary>
        /// Applies a friend code resolved by the server. It merges the entries found by Selvanex and
        /// Viking UID, fills in whichever ID is missing, attaches the code and updates the name.
        /// Returns UserAwayOfLocalPlayer.
        /// </summary>
        public bool AddFriendFromUserCode_AfterServerRetrieval(string FriendCode, string PixonsUID = null, string username = null, string VikingsUID = null)
        {
            bool UserAwayOfLocalPlayer = false;

            // Looked up before any merging or adding, so it reflects the list as it was on entry;
            // it is used only when neither UID matched.
            int IndexOfThisFriendCode = FindIndexOfThisFrindCode(FriendCode);
            int IndexOfSelvanexID = -1;
            int IndexOfVikingUID = -1;
            FriendCodeRetrieved_FindExistingUserToMerge(ref IndexOfSelvanexID, ref IndexOfVikingUID, PixonsUID, VikingsUID);

            // Set when either match lies at index 1 or later; a match at index 0, or no match,
            // leaves it false. Example: Viking at 0 and Selvanex at -1 returns false, while
            // Selvanex at 3 returns true.
            if (IndexOfVikingUID >= 1 || IndexOfSelvanexID >= 1)
            {
                UserAwayOfLocalPlayer = true;
            }

            //Merging friends that use different IDs
            if (IndexOfVikingUID > -1 && IndexOfSelvanexID > -1)
            {
                if (IndexOfVikingUID != IndexOfSelvanexID)
                {
                    // After this call both indexes name the same kept entry.
                    MergUsersAfterFriendCodeRetrieved(ref IndexOfSelvanexID, ref IndexOfVikingUID, PixonsUID, VikingsUID);
                }
            }

            // Exactly one UID matched. The missing UID is added to that entry with a null name,
            // and both indexes then point at it.
            if ((IndexOfVikingUID < 0 && IndexOfSelvanexID > -1) ||
                (IndexOfVikingUID > -1 && IndexOfSelvanexID < 0))
            {
                //Add not found type
                if (IndexOfVikingUID == -1)
                {
                    friends[IndexOfSelvanexID].AddNewOrExistingID(null, SocialType.Viking, VikingsUID);
                    IndexOfVikingUID = IndexOfSelvanexID;
                }
                else if (IndexOfSelvanexID == -1)
                {
                    friends[IndexOfVikingUID].AddNewOrExistingID(null, SocialType.Selvanex, PixonsUID);
                    IndexOfSelvanexID = IndexOfVikingUID;
                }
            }

            if (IndexOfVikingUID > -1)
            {
                // The friend code is attached with the server's username as the display name.
                friends[IndexOfVikingUID].AddNewOrExistingID(username, SocialType.FriendCode, FriendCode);
            }
            else
            {
                // Neither UID matched. An entry that already holds this friend code receives
                // whichever UIDs are non-empty, with an empty name.
                if (IndexOfThisFriendCode > -1)
                {
                    if (!string.IsNullOrEmpty(PixonsUID))
                    {
                        friends[IndexOfThisFriendCode].AddNewOrExistingID("", SocialType.Selvanex, PixonsUID);
                    }
                    if (!string.IsNullOrEmpty(VikingsUID))
                    {
                        friends[IndexOfThisFriendCode].AddNewOrExistingID("", SocialType.Viking, VikingsUID);
                    }
                    IndexOfVikingUID = IndexOfThisFriendCode;
                }
                else
                {
                    //Add Totally New Player
                    Friend_tlv NewUser = new Friend_tlv();
                    // Otherwise a new entry gets all three IDs under username, and the list is
                    // re-sorted.
                    NewUser.AddNewOrExistingID(username, SocialType.Selvanex, PixonsUID);
                    NewUser.AddNewOrExistingID(username, SocialType.Viking, VikingsUID);
                    NewUser.AddNewOrExistingID(username, SocialType.FriendCode, FriendCode);
                    friends.Add(NewUser);
                    SortAlphabetically();
                    IndexOfVikingUID = friends.Count - 1; //Last Added
                }
            }

            // Found again by friend code, because sorting or merging may have moved the entry, so
            // the indexes set above are not relied on from here.
            IndexOfVikingUID = FindIndexOfThisFrindCode(FriendCode);
            if (IndexOfVikingUID > -1)
            {
                // The name changes only to a non-empty username that differs from the current one,
                // followed by a re-sort since order depends on names.
                if (friends[IndexOfVikingUID].CurrentDisplayName != username)
                {
                    if (!string.IsNullOrEmpty(username))
                    {
                        friends[IndexOfVikingUID].CurrentDisplayName = username;
                        SortAlphabetically();
                    }
                }
            }



            return UserAwayOfLocalPlayer;

        }
        public void TryToGetFriendFromServerWithFriendCode(Player player, string UserCodeOfFriendToFind)
        {
            // Only records the request on player.livestats; no lookup or list change happens here.
            player.livestats.FindMyFriendWithACode = true;
            player.livestats.FriendCodeToFind = UserCodeOfFriendToFind;
        }

        /// <summary>
        /// Returns the first friend in list order that holds a FriendCode entry equal to
        /// FriendCode, or -1. Once a match is found, the guard skips all remaining friends.
        /// </summary>
        public int FindIndexOfThisFrindCode(string FriendCode)
        {
            int index = -1;
            for (int i = 0; i < friends.Count; i++)
            {
                if (index == -1)
                {
                    for (int j = 0; j < friends[i].socials.Count; j++)
                    {
                        if (friends[i].socials[j].socialsignintype == SocialType.FriendCode)
                        {
                            if (friends[i].socials[j].Social_UID == FriendCode)
                            {
                                index = i;
                            }
                        }
                    }
                }
            }
            return index;
        }
        /// <summary>
        /// Each ref index is written only on a match and ends up holding the last matching friend.
        /// When both UIDs are null or empty nothing is searched, and the values the caller passed
        /// in (-1) stay unchanged.
        /// </summary>
        void FriendCodeRetrieved_FindExistingUserToMerge(ref int IndexOfSelvanexID, ref int IndexOfVikingUID, string PixonsUID, string VikingsUID)
        {
            bool HaveValidSelvanexUID = false;
            bool HaveValidVikingUID = false;

            bool CanSearch = false;
            if (!string.IsNullOrEmpty(PixonsUID))
            {
                HaveValidSelvanexUID = true;
            }

            if (!string.IsNullOrEmpty(VikingsUID))
            {
                HaveValidVikingUID = true;
            }

            if (HaveValidSelvanexUID || HaveValidVikingUID)
            {
                CanSearch = true;
            }

            if (CanSearch)
            {
                for (int i = 0; i < friends.Count; i++)
                {
                    for (int j = 0; j < friends[i].socials.Count; j++)
                    {

                        if (HaveValidSelvanexUID)
                        {
                            if (friends[i].socials[j].socialsignintype == SocialType.Selvanex)
                            {
                                if (friends[i].socials[j].Social_UID == PixonsUID)
                                {
                                    IndexOfSelvanexID = i;
                                }
                            }
                        }
                        if (HaveValidVikingUID)
                        {
                            if (friends[i].socials[j].socialsignintype == SocialType.Viking)
                            {
                                if (friends[i].socials[j].Social_UID == VikingsUID)
                                {
                                    IndexOfVikingUID = i;
                                }
                            }
                        }



                    }
                }
            }
        }

        /// <summary>
        /// Keeps the lower of the two indexes and removes the higher one. Removing the later entry
        /// leaves the lower index valid, because only entries after the removed one shift. Example:
        /// Selvanex at 2 and Viking at 5 merges entry 5 into entry 2, removes entry 5, and both
        /// refs become 2. The caller invokes it only when the two indexes differ.
        /// </summary>
        void MergUsersAfterFriendCodeRetrieved(ref int IndexOfSelvanexID, ref int IndexOfVikingUID, string PixonsUID, string VikingsUID)
        {
            int primarilyWithUpdatedData = IndexOfSelvanexID;
            int secondaryMergeToPrimary = IndexOfVikingUID;
            if (IndexOfVikingUID > IndexOfSelvanexID)
            {
                primarilyWithUpdatedData = IndexOfVikingUID;
                secondaryMergeToPrimary = IndexOfSelvanexID;
            }

            string DislpayName = friends[primarilyWithUpdatedData].CurrentDisplayName;
            // The removed entry's name replaces the kept entry's name when it is non-empty and
            // different.
            if (friends[secondaryMergeToPrimary].CurrentDisplayName != DislpayName)
            {
                if (!string.IsNullOrEmpty(DislpayName))
                {
                    friends[secondaryMergeToPrimary].CurrentDisplayName = DislpayName;
                }
            }


            for (int k = 0; k < friends[primarilyWithUpdatedData].socials.Count; k++)
            {
                // Each ID of the removed entry is merged into the kept entry under the kept
                // entry's name, which may just have been updated.
                friends[secondaryMergeToPrimary].AddNewOrExistingID(friends[secondaryMergeToPrimary].CurrentDisplayName, friends[primarilyWithUpdatedData].socials[k].socialsignintype, friends[primarilyWithUpdatedData].socials[k].Social_UID);
            }

            friends.RemoveAt(primarilyWithUpdatedData);
            IndexOfVikingUID = secondaryMergeToPrimary;
            IndexOfSelvanexID = secondaryMergeToPrimary;

            // The removed entry's IDs were copied to the kept entry above; its Selvanex and Viking
            // slots are then set to the retrieved UIDs.
            for (int k = 0; k < friends[secondaryMergeToPrimary].socials.Count; k++)
            {
                if (friends[secondaryMergeToPrimary].socials[k].socialsignintype == SocialType.Selvanex)
                {
                    if (friends[secondaryMergeToPrimary].socials[k].Social_UID != PixonsUID)
                    {
                        friends[secondaryMergeToPrimary].socials[k].Social_UID = PixonsUID;
                    }
                }

                if (friends[secondaryMergeToPrimary].socials[k].socialsignintype == SocialType.Viking)
                {
                    if (friends[secondaryMergeToPrimary].socials[k].Social_UID != VikingsUID)
                    {
                        friends[secondaryMergeToPrimary].socials[k].Social_UID = VikingsUID;
                    }
                }



            }

        }

        public void OverwriteVikingUIDFromUpdateMessage(Message_NewVikingUID messagefromotherplayer)
        {
            bool DidWork = false;
            // Every friend whose Facebook UID equals faceBookUID gets its Viking UID overwritten
            // with newUID when it differs. The search does not stop at the first match.
            for (int i = 0; i < friends.Count; i++)
            {   //Find Facebook ID
                bool Worked;

                if (friends[i].GetThisUID(SocialType.Facebook, out Worked) == messagefromotherplayer.faceBookUID)
                {

                    DidWork = true;
                    //Check if their viking UID differs from the new one
                    if (friends[i].GetThisUID(SocialType.Viking, out Worked) != messagefromotherplayer.newUID)
                    {
                        bool DidWork2;
                        //Change Viking UID To the one that messaged this
                        friends[i].OverwriteThisUID(SocialType.Viking, messagefromotherplayer.newUID, out DidWork2);
                    }
                    else
                    {
                    }
                }

            }

            if (!DidWork)
            {
                //Failed to find the facebook id..
            }
        }
        /// <summary>
        /// Matches server results to friends by Selvanex UID, even though the local variable is named
        /// for Facebook. When a friend has no Viking UID yet, an add-friend message carrying all of
        /// our IDs is queued to them before their Viking UID is stored.
        /// </summary>
        public void AssignFreindsVikingUIDs(FendeMex.Network.Friends.GetIDResponse response, Player player)
        {

            for (int i = 0; i < response.vikingusers.Count; i++)
            {

                for (int j = 0; j < friends.Count; j++)
                {

                    bool WorkedIfFriendHasUID;
                    string theirfbID = friends[j].GetThisUID(SocialType.Selvanex, out WorkedIfFriendHasUID);


                    if (response.vikingusers[i].FaceBookUID == theirfbID)
                    {

                        //Check If They have a viking UID
                        string Unusedvar = friends[j].GetThisUID(SocialType.Viking, out WorkedIfFriendHasUID);
                        // Checked before the response's Viking UID is stored below; storing it
                        // first would make this test always find a UID.
                        if (!WorkedIfFriendHasUID)
                        {
                            //...Send a Message to THEM if we dont have the UID of a friend
                            Message_AddFriend messagewithsocialid = new Message_AddFriend();
                            messagewithsocialid.DName = player.socialData.GetMainDisplayName();                        //Use our intial social of the friend but use our name
                            // The message carries our own pairs, while Srce is taken from this
                            // friend's first-used social type.
                            messagewithsocialid.Srce = (byte)friends[j].FirstSocialTypeEverUsed;
                            for (int k = 0; k < player.socialData.socials.Count; k++)
                            {
                                messagewithsocialid.st.Add(player.socialData.socials[k].socialsignintype);
                                messagewithsocialid.stuid.Add(player.socialData.socials[k].Social_UID);
                            }
                            // Queued to the friend's Viking UID as given by the server response.
                            player.playermessagemanager.AddNewMessageToSend(messagewithsocialid, response.vikingusers[i].VikingsUID, SocialType.Viking);
                        }




                        //We Have Now ad their viking uid from the server
                        friends[j].AddNewOrExistingID(friends[j].CurrentDisplayName, SocialType.Viking, response.vikingusers[i].VikingsUID);
                        friends[j].AddNewOrExistingID(friends[j].CurrentDisplayName, SocialType.Selvanex, response.vikingusers[i].SelvanexUID);

                    }
                }
            }
        }
        /// <summary>
        /// Compares UID against every ID of every friend, whatever its social type, and returns the
        /// name of the first friend that holds it. Otherwise FoundThisFriend stays false and
        /// "Missing Name" is returned.
        /// </summary>
        public string FindThisFriendsUserName(string UID, out bool FoundThisFriend)
        {
            FoundThisFriend = false;
            for (int i = 0; i < friends.Count; i++)
            {
                for (int j = 0; j < friends[i].socials.Count; j++)
                {

                    if (UID == friends[i].socials[j].Social_UID)
                    {

                        FoundThisFriend = true;
                        return friends[i].CurrentDisplayName;
                    }

                }
            }

            string NotFound = "Missing Name";

            if (!FoundThisFriend)
            {
            }
            return NotFound;
        }


        /// <summary>
        /// Friends without a Viking UID are skipped, so the result can be shorter than the list;
        /// order follows the list.
        /// </summary>
        public List<string> GetAllFreindsVikingUIDS()
        {
            List<string> vikinguids = new List<string>();
            for (int i = 0; i < friends.Count; i++)
            {

                bool Worked = false;
                string socialuid = friends[i].GetThisUID(SocialType.Viking, out Worked);
                if (Worked)
                {
                    vikinguids.Add(socialuid);

                }
            }
            return vikinguids;
        }
        public void RemoveFriend()
        {

        }

        public void LoadFreindsList_tlv(SEngine.Reader reader)
        {
            //Total amount of friend. Data variable
            int Amount = 0;
            // Replaces the whole list, then reads the count under key "ff" and one entry per
            // count, matching the order SaveFreindsList_tlv writes. A count of zero or less leaves
            // the list empty.
            friends = new List<Friend_tlv>();
            reader.ReadInt("ff", ref Amount);
            for (int i = 0; i < Amount; i++)
            {
                Friend_tlv newf = new Friend_tlv();
                newf.LoadFriend_tlv(reader);
                friends.Add(newf);
            }
        }

        public void SaveFreindsList_tlv(SEngine.Writer writer)
        {
            //Total amount of friend. Data variable
            writer.WriteInt("ff", friends.Count);
            for (int i = 0; i < friends.Count; i++)
            {
                friends[i].SaveFriend_tlv(writer);
            }
        }
        //Used for Version 35 data migration
        public void LoadV35(SEngine.Reader reader)
        {
            // Reads no count of its own. It walks the entries already in the list, so it must run
            // after LoadFreindsList_tlv and see as many entries as SaveV35 wrote.
            for (int i = 0; i < friends.Count; i++)
            {
                friends[i].LoadFriend_V35(reader);
            }
        }
        //Used for Version 35 data migration
        public void SaveV35(SEngine.Writer writer)
        {
            // Writes no count; the matching LoadV35 relies on the entry count from the main save.
            for (int i = 0; i < friends.Count; i++)
            {
                friends[i].SaveFriend_V35(writer);
            }
        }
    }
}
