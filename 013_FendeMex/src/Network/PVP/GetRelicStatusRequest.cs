/*
 * Asks for one player's relic status, carrying that player's UID and the SocialType sent with it.
 */
using Spring.Comms;

namespace FendeMex.Network.PVP
{
    internal class GetRelicStatusRequest
    {
        public string UserID;

        public SocialType socialtype;

        public GetRelicStatusRequest(string UIDOfPlayerToGetRelicStatusFrom, SocialType _socialtype)
        {
            socialtype = _socialtype;
            UserID = UIDOfPlayerToGetRelicStatusFrom;
        }
    }
}
