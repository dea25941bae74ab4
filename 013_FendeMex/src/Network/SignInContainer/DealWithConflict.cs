/*
 * Keeps the player's and friends' Selvanex and FendeMex ids in step when an id is replaced.
 * DealWithNewSelvanexUID reads the player's original ids, queues a change message to friends, and
 * then overwrites the player's own ids and token. Messages from other players are queued by
 * SetDealWithOtherPlayerUpdatingUID, which raises HasARemote. DealWithOtherPlayerUpdatingUID then
 * applies them to matching friends and empties the queue. The static queue is created lazily, so
 * the apply method needs at least one earlier queue call.
 */
using System.Collections.Generic;
using System.Linq;
using FendeMex.MessageDisplaySystem;
using FendeMex.Network.Messages.MessageTypes;
using FendeMex.Network.Social;
using Spring.Comms;

namespace FendeMex.Network.SignInContainer
{
    class DealWithConflict
    {

        /// <summary>
        /// Raised whenever a message is queued and lowered as each queued message is applied.
        /// </summary>
        internal static bool HasARemote = false;
        /// <summary>
        /// Shared across calls; null until SetDealWithOtherPlayerUpdatingUID first runs.
        /// </summary>
        static List<Message_ChangeSelvanexID> changeIDMessageList;
        internal static SocialType SocialTypeThatCausedConflict;

        internal static void DealWithNewSelvanexUID(Player player, string NewPixonsUID, string NewVikingsUID, string NewAccessToken, SocialType socialtypeThePlayerWasTryingToRegisterAsASubAccount)
        {
            bool SocialFound = false;
            SocialTypeThatCausedConflict = socialtypeThePlayerWasTryingToRegisterAsASubAccount;
            // GetThisUID reports through SocialFound whether the social exists; friends are told
            // only when both original ids are found and the new Vikings id is non-empty.
            string OriginalSelvanexUID = player.socialData.GetThisUID(SocialType.Selvanex, out SocialFound);
            if (SocialFound)
            {
                string OriginalVikingsUID = player.socialData.GetThisUID(SocialType.FendeMex, out SocialFound);
                if (SocialFound)
                {
                    if (NewVikingsUID.Length > 0) //not a ghost
                    {
                        UpdateFriendOnMyUIDList(OriginalSelvanexUID, OriginalVikingsUID, NewPixonsUID, NewVikingsUID, player); //remote request made from here
                    }
                }
            }
            // The originals are read before these overwrites, or the messages would carry new ids
            // as old ones.
            player.socialData.ForceOverwriteSocial(SocialType.Selvanex, NewPixonsUID, NewAccessToken);
            if (NewVikingsUID.Length > 0) //not a ghost
            {
                player.socialData.ForceOverwriteSocial(SocialType.FendeMex, NewVikingsUID, NewAccessToken);
            }
            // An empty NewVikingsUID leaves the FendeMex id untouched, yet the Selvanex entry and
            // AccessToken still take the new token.
            player.socialData.AccessToken = NewAccessToken;
        }

        /// <summary>
        /// Sends one message per friend that has a FendeMex id; other friends are skipped.
        /// </summary>
        static void UpdateFriendOnMyUIDList(string OriginalSelvanexUID, string OriginalVikingsUID, string CurrentSelvanexUID, string CurrentVikingsUID, Player player)
        {
            for (int i = 0; i < player.friendslist.friends.Count; i++)
            {
                // A fresh message is built for every friend, so no two queued sends share an
                // instance.
                Message_ChangeSelvanexID newchangemessage = new Message_ChangeSelvanexID();
                newchangemessage.SendersOldSelvanexUID = OriginalSelvanexUID;
                newchangemessage.SendersOldVikingsUID = OriginalVikingsUID;
                newchangemessage.SendersNewSelvanexUID = CurrentSelvanexUID;
                newchangemessage.SendersNewVikingsUID = CurrentVikingsUID;
                newchangemessage.messagetype = NETWORKMESSAGETYPE.SelvanexUIDReplaced;
                bool socialfound;
                string ToID = player.friendslist.friends[i].GetThisUID(SocialType.FendeMex, out socialfound);
                if(socialfound)
                {player.playermessagemanager.AddNewMessageToSend(newchangemessage, ToID, SocialType.FendeMex);}

            }
        }

        /// <summary>
        /// A null message is not queued but still raises HasARemote and creates the list.
        /// </summary>
        internal static void SetDealWithOtherPlayerUpdatingUID(Message_ChangeSelvanexID message)
        {
            HasARemote = true;
            if (changeIDMessageList == null)
            { changeIDMessageList = new List<Message_ChangeSelvanexID>(); }
            if (message != null)
            { changeIDMessageList.Add(message); }
        }

        internal static void DealWithOtherPlayerUpdatingUID(Player player)
        {
            // The list must already exist here; an empty queue leaves HasARemote as it is.
            if (changeIDMessageList.Count > 0)
            {
                // Walks from the end so RemoveAt(i) never shifts an index still to visit; with two
                // messages, index 1 goes first, then index 0.
                for (int i = changeIDMessageList.Count - 1; i > -1; i--)
                {
                    bool FoundSocial;
                    // Friends are matched on the old Selvanex id when that id changed, and
                    // otherwise on the old Vikings id.
                    if (changeIDMessageList[i].SendersNewSelvanexUID != changeIDMessageList[i].SendersOldSelvanexUID)
                    {
                        for (int j = 0; j < player.friendslist.friends.Count; j++)
                        {
                            // Every friend whose old Selvanex id matches is updated, not only the
                            // first.
                            if (player.friendslist.friends[j].GetThisUID(SocialType.Selvanex, out FoundSocial) == changeIDMessageList[i].SendersOldSelvanexUID)
                            {
                                bool OverwriteParameterOkay;
                                player.friendslist.friends[j].OverwriteThisUID(SocialType.Selvanex, changeIDMessageList[i].SendersNewSelvanexUID, out OverwriteParameterOkay);
                                // When the overwrite reports failure, the new id is added through
                                // AddNewOrExistingID with an empty first argument.
                                if(!OverwriteParameterOkay)
                                {player.friendslist.friends[j].AddNewOrExistingID("", SocialType.Selvanex, changeIDMessageList[i].SendersNewSelvanexUID);}
                                // The FendeMex id is replaced from the same message even though
                                // only the Selvanex id was compared.
                                player.friendslist.friends[j].OverwriteThisUID(SocialType.FendeMex, changeIDMessageList[i].SendersNewVikingsUID, out OverwriteParameterOkay);
                                if (!OverwriteParameterOkay)
                                { player.friendslist.friends[j].AddNewOrExistingID("", SocialType.FendeMex, changeIDMessageList[i].SendersNewVikingsUID); }
                            }
                        }
                    }
                    else if(changeIDMessageList[i].SendersNewVikingsUID != changeIDMessageList[i].SendersOldVikingsUID)
                    {
                        for (int j = 0; j < player.friendslist.friends.Count; j++)
                        {
                            if (player.friendslist.friends[j].GetThisUID(SocialType.FendeMex, out FoundSocial) == changeIDMessageList[i].SendersOldVikingsUID)
                            {
                                bool OverwriteParameterOkay;
                                player.friendslist.friends[j].OverwriteThisUID(SocialType.Selvanex, changeIDMessageList[i].SendersNewSelvanexUID, out OverwriteParameterOkay);
                                if (!OverwriteParameterOkay)
                                { player.friendslist.friends[j].AddNewOrExistingID("", SocialType.Selvanex, changeIDMessageList[i].SendersNewSelvanexUID); }
                                player.friendslist.friends[j].OverwriteThisUID(SocialType.FendeMex, changeIDMessageList[i].SendersNewVikingsUID, out OverwriteParameterOkay);
                                if (!OverwriteParameterOkay)
                                { player.friendslist.friends[j].AddNewOrExistingID("", SocialType.FendeMex, changeIDMessageList[i].SendersNewVikingsUID); }
                            }
                        }
                    }
                    // Each message is removed once visited, even when both ids were unchanged and
                    // no friend was touched.
                    changeIDMessageList.RemoveAt(i);
                    // Lowered per message, so it is false once the loop ends.
                    HasARemote = false;
                }

            }
        }

    }
}
