/*
 * Holds the single static CurrentOponent, read by the battle and nemesis code, plus a static flag
 * for whether the battle is against a friend.
 */
using Spring.Comms;
using FendeMex.Network.PVP.PlayerStatus;
using FendeMex.Network.PVP;

namespace FendeMex.PVPRaid.Oponent
{
    class OponentManager
    {
        public OponentManager()
        {
        }     
        internal static CurrentOponent currentoponent = new CurrentOponent();
        internal static bool IsBattlingFriend;


    }
}
