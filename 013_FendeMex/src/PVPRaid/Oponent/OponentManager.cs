using Spring.Comms;
using FendeMex.Network.ServerRequestPackageData;
using FendeMex.Network.PVP.PlayerStatus;
using FendeMex.Network.PVP;
using FendeMex.Annalytics.Facebook;

namespace FendeMex.PVPRaid.Oponent
{
    /// <summary>
    /// Static holder so picker, battle and nemesis screens share one current opponent.
    /// </summary>
    class OponentManager
    {
        public OponentManager()
        {
        }     
        internal static CurrentOponent currentoponent = new CurrentOponent();
        internal static bool IsBattlingFriend;


    }
}
