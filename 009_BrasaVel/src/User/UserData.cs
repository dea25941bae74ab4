using System.Collections.Generic;
using BrasaVel.Achievements;
using Spring.Comms;

namespace BrasaVel.User
{
    /// <summary>
    /// The signed-in user: a social pair per platform, and the platforms whose sign-in was cancelled.
    /// </summary>
    public class UserData
    {
        public SocialPairListHolder socialpaircontainer = new SocialPairListHolder();
        public List<SocialType> CanceledSignIns = new List<SocialType>();

        public SocialPair GetThisSocialPair(SocialType socialtype, out bool Exists)
        {
            return socialpaircontainer.GetThisSocialPair(socialtype, out Exists);
        }

        /// <summary>
        /// A platform signed into is no longer counted as cancelled.
        /// </summary>
        public void AddSocialType(SocialType socialtype, string DisplayName, string UID, string AccessToken)
        {
            socialpaircontainer.AddSocialType(socialtype, DisplayName, UID, AccessToken);
            CanceledSignIns.Remove(socialtype);
        }

        public void CanceledSIgnIn(SocialType socialtype)
        {
            if (!CanceledSignIns.Contains(socialtype))
            {
                CanceledSignIns.Add(socialtype);
            }
        }

        /// <summary>
        /// Called every frame for each platform signed into; the achievement manager holds nothing to
        /// submit to it.
        /// </summary>
        public void UpdateSocials(SocialType socialtype, AchievementManager achievementmanager)
        {
        }
    }
}
