/*
 * Bundles an OpponentDataPack, the local player's UID and a SocialType for submission; all three
 * are private fields set once by the constructor.
 */
using Spring.Comms;

namespace FendeMex.Network.PVP.PlayerStatus
{
    internal class SubmitMyGameStatus_Request
    {
        public SubmitMyGameStatus_Request(OpponentDataPack _oponentdatapack, string LocalPlayerUID, SocialType _socialtype)
        {
            socialtype = _socialtype;
            oponentdatapack = _oponentdatapack;
            MyUID = LocalPlayerUID;
        }

        private OpponentDataPack oponentdatapack;

        private string MyUID;

        private SocialType socialtype;
    }
}
