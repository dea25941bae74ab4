using System.Collections.Generic;
using Spring.Comms;

namespace BrasaVel.SocialPlatforms
{
    /// <summary>
    /// The social platforms the social manager can ask for friends.
    /// </summary>
    public class SocialPlatformManager
    {
        List<SocialPair> requestedfriends = new List<SocialPair>();

        /// <summary>
        /// Asks the signed-in platforms for friends and keeps those of the requested types.
        /// </summary>
        public void GetFriendsFromSocialPlatform(List<SocialType> platforms, SocialManager socialmanager, out bool foundany)
        {
            requestedfriends = Friends.PlatformFreindsGetter.GetFriendsFromAllSignedInAccounts_PlatformCallNotFriendsList(SocialManager_SocialType_Deprecate.None).FindAll(p => platforms.Contains(p.GetThisSocialtype()));
            foundany = requestedfriends.Count > 0;
        }

        /// <summary>
        /// Hands back the friends the last request found; ClearAfter empties the kept list.
        /// </summary>
        public List<SocialPair> GetAllFreindsFromRequestedPltforms(out bool foundany, bool ClearAfter)
        {
            List<SocialPair> friends = requestedfriends;
            foundany = friends.Count > 0;
            if (ClearAfter)
            {
                requestedfriends = new List<SocialPair>();
            }
            return friends;
        }
    }
}
