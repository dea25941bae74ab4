using BrasaVel.User;
using Spring.Comms;
using Spring.Comms.Request;

namespace BrasaVel.Selvanex
{
    /// <summary>
    /// Signs the user into Selvanex with a platform account: the server makes or finds the Selvanex
    /// account that it belongs to.
    /// </summary>
    public class SelvanexManager
    {
        SocialManager socialmanager;
        public bool IsSigningIn;
        public bool SignInSuccess;

        public SelvanexManager(SocialManager _socialmanager)
        {
            socialmanager = _socialmanager;
        }

        /// <summary>
        /// Sends the Selvanex id and token already held, if any; on success the user gets the
        /// Selvanex pair. Not sent (IsSigningIn stays false) until a server session is up.
        /// </summary>
        public void SignIn(SocialType socialtype, UserData User)
        {
            bool HasAccount, HasSelvanex;
            SocialPair account = User.GetThisSocialPair(socialtype, out HasAccount);
            SocialPair selvanex = User.GetThisSocialPair(SocialType.Selvanex, out HasSelvanex);
            IsSigningIn = SpringCommManager.Singleton.LoginWithSubAccount(HasSelvanex ? selvanex.AccessToken : "", socialtype, (response) =>
            {
                Sub_LoginResponse login = response as Sub_LoginResponse;
                if (login != null)
                {
                    User.AddSocialType(SocialType.Selvanex, account.GetDisplayName(), login.PIXID, login.ATOK);
                    SignInSuccess = true;
                }
                IsSigningIn = false;
            }, HasSelvanex ? selvanex.UID : "", SocialTypes.PrependReturn(socialtype, account.UID));
        }
    }
}
