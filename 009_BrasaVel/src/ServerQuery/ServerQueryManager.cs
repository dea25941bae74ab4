using System.Collections.Generic;
using BrasaVel.User;
using Spring.Comms;
using Spring.Comms.Request;

namespace BrasaVel.ServerQuery
{
    /// <summary>
    /// The social manager's server requests, one at a time: platform accounts to add to the user's
    /// Selvanex account as sub accounts.
    /// </summary>
    public static class ServerQueryManager
    {
        public static bool IsRunningServerRequest;
        static List<SocialType> SubAccountsToRegister = new List<SocialType>();

        public static void RegisterSubAccount(SocialType socialtype)
        {
            if (!SubAccountsToRegister.Contains(socialtype))
            {
                SubAccountsToRegister.Add(socialtype);
            }
        }

        /// <summary>
        /// Sends the first sub account waiting once the user has a Selvanex id and an account of that
        /// type; it waits again if the request can't be sent or the server doesn't take it.
        /// </summary>
        public static void UpdateServerQuerys(UserData User)
        {
            if (IsRunningServerRequest || SubAccountsToRegister.Count == 0)
            {
                return;
            }
            SocialType socialtype = SubAccountsToRegister[0];
            bool HasSelvanex, HasSubAccount;
            SocialPair selvanex = User.GetThisSocialPair(SocialType.Selvanex, out HasSelvanex);
            SocialPair subaccount = User.GetThisSocialPair(socialtype, out HasSubAccount);
            if (!HasSelvanex || !HasSubAccount)
            {
                return;
            }
            AddSAC request = new AddSAC() { PID = selvanex.UID, SID = SocialTypes.PrependReturn(socialtype, subaccount.UID), SName = subaccount.GetDisplayName(), SType = socialtype.ToString() };
            IsRunningServerRequest = SpringCommManager.Singleton.DoRequest<AddSACRes>(request, (response) =>
            {
                IsRunningServerRequest = false;
                if (response is AddSACRes)
                {
                    SubAccountsToRegister.Remove(socialtype);
                }
            });
        }
    }
}
