/*
 * Groups one friend's social accounts (type, display name, UID) into a SocialPairListHolder;
 * FriendsList builds entries from incoming pair lists and adds more pairs to an entry whose UID
 * matched.
 */
using System.Collections.Generic;
using BrasaVel.User;
using Spring.Comms;

namespace BrasaVel.Friends
{
    public class FriendEntry
    {
        public SocialPairListHolder socialdata;
        public bool ScrubParties;
        
        public FriendEntry(List<SocialPair> socialPairs_UID_Name_Type)
        {
            socialdata = new SocialPairListHolder();
            for (int s = 0; s < socialPairs_UID_Name_Type.Count; s++)
            {
                var pair = socialPairs_UID_Name_Type[s];
                // Access tokens are not carried over from the pairs; each account is stored with
                // an empty token.
                socialdata.AddSocialType(pair.GetThisSocialtype(), socialPairs_UID_Name_Type[s].GetDisplayName(), socialPairs_UID_Name_Type[s].UID, "");
            }                
        }

        public void AddSocialPair(SocialType socialtype, string DisplayName,string UID, string AccessToken)
        {
            socialdata.AddSocialType(socialtype, DisplayName, UID, AccessToken);
        }
    }
}
