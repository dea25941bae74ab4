/*
 * Holds one social platform account and converts the older platform enum to SocialType. The type
 * is fixed at construction and read through GetThisSocialtype, while UID, DisplayName and
 * AccessToken are public fields that callers may change.
 */
using Spring.Comms;

namespace BrasaVel
{
    /// <summary>
    /// One account on one social platform: its type, UID, display name and access token.
    /// </summary>
    public class SocialPair
    {
        public string UID;
        public string DisplayName;
        public string AccessToken;
        SocialType socialtype;

        public SocialPair(SocialType _socialtype, string _DisplayName, string _UID, string _AccessToken)
        {
            socialtype = _socialtype;
            DisplayName = _DisplayName;
            UID = _UID;
            AccessToken = _AccessToken;
        }

        public SocialType GetThisSocialtype()
        {
            return socialtype;
        }

        public string GetDisplayName()
        {
            return DisplayName;
        }

        public static SocialType GetSocialManager_SocialType_DeprecateToSocialType(SocialManager_SocialType_Deprecate social)
        {
            // Facebook, the Google entry and GameCentre map across; None, and any other value,
            // give SocialType.None. The alias names share their values, so FaceBook maps just like
            // Facebook.
            switch (social)
            {
                case SocialManager_SocialType_Deprecate.Facebook: return SocialType.Facebook;
                case SocialManager_SocialType_Deprecate.GoogleSocialType: return SocialType.Google;
                case SocialManager_SocialType_Deprecate.GameCentre: return SocialType.IOS;
            }
            return SocialType.None;
        }
    }
}
