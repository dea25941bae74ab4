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
    }
}
