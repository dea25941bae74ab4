/*
 * Game-state request built by MessageManager's status request from the player's best social ID
 * pair. The constructor also stamps Game1.VersionNumber and leaves regioninfo and currentplatform
 * unset.
 */
using System.Globalization;

using Spring.Comms;

using FendeMex.Network.Social; // For passing back to server for authentication!


namespace FendeMex.Network.Messages
{
    class GetGameStateFromServerRequest
    {
        public int VersionNumber;
        public string MainUID;
        public SocialType socialtype;
        public RegionInfo regioninfo;
        public CurrentPlatform currentplatform;


        public GetGameStateFromServerRequest(SocialType _socialtype,string _MainUID)
        {
            socialtype = _socialtype;
            MainUID = _MainUID;
            VersionNumber = Game1.VersionNumber;
        }

    }
}
