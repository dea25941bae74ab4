using System.Collections.Generic;
using Spring.Comms;

namespace BrasaVel.User
{
    /// <summary>
    /// The social pairs of one user or friend, at most one per social type.
    /// </summary>
    public class SocialPairListHolder
    {
        public List<SocialPair> socialpairs = new List<SocialPair>();

        /// <summary>
        /// Replaces the pair of this type if there is one, else adds it.
        /// </summary>
        public void AddSocialType(SocialType socialtype, string DisplayName, string UID, string AccessToken)
        {
            bool Exists;
            SocialPair pair = GetThisSocialPair(socialtype, out Exists);
            if (Exists)
            {
                socialpairs.Remove(pair);
            }
            socialpairs.Add(new SocialPair(socialtype, DisplayName, UID, AccessToken));
        }

        public SocialPair GetThisSocialPair(SocialType socialtype, out bool Exists)
        {
            SocialPair pair = socialpairs.Find(p => p.GetThisSocialtype() == socialtype);
            Exists = pair != null;
            return pair;
        }

        /// <summary>
        /// True when the pair of this type has this UID; its display name then takes the new one
        /// unless told not to.
        /// </summary>
        public bool AlreadyHasThisUID(SocialType socialtype, string UID, string DisplayName, bool DoNotChangeDisplayNameIfDifferent = false)
        {
            bool Exists;
            SocialPair pair = GetThisSocialPair(socialtype, out Exists);
            if (!Exists || pair.UID != UID)
            {
                return false;
            }
            if (!DoNotChangeDisplayNameIfDifferent)
            {
                pair.DisplayName = DisplayName;
            }
            return true;
        }
    }
}
