/*
 * Keeps one static, process-wide cache of the player's friends from the platform service.
 * StartSynchingFriends issues an asynchronous load, CallBackWhenFreindsFound stores its result,
 * and UpdateGoogleFriends reports whether that load is still pending.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen.GPGSGC
{
    class GoogleFriends
    {
        internal static SpringCenterManager.FriendData[] GCfriends = null;
        static bool Waiting = false;
        internal static bool HasAssignedGoogleFiends = false;
        internal static bool StartSynchingFriends(Player player)
        {
            bool ret = false;

            // A request is only made while nothing is cached and none is pending, so once the
            // callback stores a list, later calls return false.
            if (GCfriends == null)
            {
                if (SpringCenterManager.Instance().IsSignedIn() && !Waiting)
                {
                    ret = true;
                    Waiting = true;
                    SpringCenterManager.Instance().LoadFriendsData(CallBackWhenFreindsFound);
                }
            }

            return ret;
        }

        internal static bool UpdateGoogleFriends(Player player)
        {

            bool ret = Waiting;

            

            return ret;

        }

        internal static void CallBackWhenFreindsFound(SpringCenterManager.FriendData[] _friends)
        {
            GCfriends = _friends;
            Waiting = false;
        }
    }
}
