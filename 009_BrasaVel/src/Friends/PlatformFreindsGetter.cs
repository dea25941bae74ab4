using System.Collections.Generic;
using BrasaVel.Facebook;
using Spring.Comms;

namespace BrasaVel.Friends
{
    /// <summary>
    /// Asks the platforms signed into for their friends, as social pairs.
    /// </summary>
    public static class PlatformFreindsGetter
    {
        /// <summary>
        /// None asks every platform; Facebook is the one platform with a friends list.
        /// </summary>
        public static List<SocialPair> GetFriendsFromAllSignedInAccounts_PlatformCallNotFriendsList(SocialManager_SocialType_Deprecate JustGetThisSocialType)
        {
            List<SocialPair> friends = new List<SocialPair>();
            FacebookManager facebook = SocialManager.facebookmanager;
            if (JustGetThisSocialType != SocialManager_SocialType_Deprecate.None && JustGetThisSocialType != SocialManager_SocialType_Deprecate.Facebook)
            {
                return friends;
            }
            if (facebook != null && facebook.IsSignedIn() && facebook.GetUserFriends() != null)
            {
                foreach (FacebookUser friend in facebook.GetUserFriends())
                {
                    friends.Add(new SocialPair(SocialType.Facebook, friend.name, friend.id, ""));
                }
            }
            return friends;
        }
    }
}
