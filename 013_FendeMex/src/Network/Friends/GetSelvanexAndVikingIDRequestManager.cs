/*
 * Starts a server lookup of social IDs for Facebook users who are not yet matched in the player's
 * friends list. The constructor compares each local friend's Facebook UID with the supplied users
 * and refreshes the display names of matches. It then removes the matches from the caller's list,
 * adds the rest as friends and sends their IDs in one GetID_Request. The out parameters report
 * whether a request started. ServerResondedToGetSelvanexAndVikingIDRequest later stores the reply
 * and flips WaitingForResponse and HasGotResponse for callers to check.
 */
using System.Collections.Generic;
using BrasaVel.Facebook;
using Spring.Comms;

using FendeMex.Server;

using SEngine;

namespace FendeMex.Network.Friends
{
    class GetSelvanexAndVikingIDRequestManager
    {
        public GetIDResponse response;
        public bool WaitingForResponse;
        public bool HasGotResponse;

        public GetSelvanexAndVikingIDRequestManager(Player player, List<FacebookUser> facebookIDentifiers, out bool DidStartRequest, out bool NoNewFriendsToAdd, out int friendsthatweredeleted)
        {
            DidStartRequest = false;
            NoNewFriendsToAdd = false;
            friendsthatweredeleted = 0;
            
            if (WaitingForResponse == false)
            {
                DidStartRequest = true;
                HasGotResponse = false;
                //first come up with a list of those friends who do not need updates
                bool[] foundinround1 = new bool[player.friendslist.friends.Count]; //init to false
                bool[] facebookfound1 = new bool[facebookIDentifiers.Count];
                List<FacebookUser> foundfriendsfacebookusers = new List<FacebookUser>();
                // First pass: a friend matches a user only when the friend's Facebook UID equals
                // the user's id and that UID is marked as in use.
                for (int i = 0; i < player.friendslist.friends.Count; i++)
                {
                    for (int j = 0; j < facebookIDentifiers.Count; j++)
                    {
                        bool dummyout;
                        if (facebookIDentifiers[j].id == player.friendslist.friends[i].GetThisUID(SocialType.Facebook, out dummyout))
                        {
                            //found an ID.
                            if (dummyout)
                            {
                                facebookfound1[j] = true;
                                bool hasviking;
                                player.friendslist.friends[i].GetThisUID(SocialType.Vikings, out hasviking);

                                {// we found the friend but more importantly, we got the friend's facebook user account.
                                    // The same user is added again for every friend sharing its
                                    // ID, and each copy removes at most one entry below.
                                    foundfriendsfacebookusers.Add(facebookIDentifiers[j]); //mark the facebook user account of the friend that was found
                                    foundinround1[i] = true;
                                    if (player.friendslist.friends[i].CurrentDisplayName != facebookIDentifiers[j].name)
                                    {
                                        player.friendslist.friends[i].CurrentDisplayName = facebookIDentifiers[j].name; //make sure the display name is up to date on the facebook app.
                                    }
                                }
                            }
                        }
                    }
                }


                //OK, now we have all the facebook users we found. These don't need an ID's.
                for (int i = 0; i < foundfriendsfacebookusers.Count; i++)
                {
                    // The caller's list is modified in place. Each matched user removes the last
                    // entry equal to it under ==, and the loop stops after that one removal.
                    for (int j = facebookIDentifiers.Count - 1; j > -1; j--)
                    {
                        if (foundfriendsfacebookusers[i] == facebookIDentifiers[j])
                        {
                            facebookIDentifiers.RemoveAt(j);
                            break;
                        }
                    }
                }

                // Example: local friends with Facebook UIDs A and B and a supplied list of A and C
                // leave only C. An empty remainder returns with NoNewFriendsToAdd true and
                // DidStartRequest false.
                if (facebookIDentifiers.Count == 0)
                {
                    NoNewFriendsToAdd = true;
                    DidStartRequest = false;
                    return;
                }
                else
                {
        
                    //now, the Vikings-User.facebook==null ones need ID's.
                    GetID_Request request = new GetID_Request();

                    for (int i = 0; i < facebookIDentifiers.Count; i++)
                    {
                        bool foundthisid = false;
                        for(int j = 0; j < player.friendslist.friends.Count; j++)
                        {
                            bool dosuse;
                            string thisstring = player.friendslist.friends[j].GetThisUID(SocialType.Facebook, out dosuse);
                            if (dosuse)
                            {
                                if (facebookIDentifiers[i].id == thisstring)
                                {
                                    foundthisid = true;
                                    break;
                                }
                            }
                        }
                        // A user not already linked to a friend is added to the friends list
                        // before the request goes out. Every remaining id, linked or not, still
                        // goes into the request.
                        if (foundthisid == false)
                            player.friendslist.AddFacebookFriend(facebookIDentifiers[i]);
                        request.FacebookIDentifiers.Add(facebookIDentifiers[i].id);

                    }
                    // This is set before the request is created, so a callback that arrives
                    // immediately still clears it correctly.
                    WaitingForResponse = true;
                    DoGetSocialDataFromFaceID getid = new DoGetSocialDataFromFaceID(request, player, new DEL_ServerResondedToGetSelvanexAndVikingIDRequest(this.ServerResondedToGetSelvanexAndVikingIDRequest));
                    
                }
            }
        }
        public delegate void DEL_ServerResondedToGetSelvanexAndVikingIDRequest(GetIDResponse getidresponse);
        void EGGONELOOKHERE_RequestVikikngAndSelvanexIDsFromServer(DEL_ServerResondedToGetSelvanexAndVikingIDRequest outdelegate)
        {
        }
        public void ServerResondedToGetSelvanexAndVikingIDRequest(GetIDResponse getidresponse)
        {
            // Ends the wait and exposes the reply through response and HasGotResponse.
            WaitingForResponse = false;
            this.response = getidresponse;
            HasGotResponse = true;
        }
    }
}
