using System.Collections.Generic;
using Spring.Comms;

namespace FendeMex.Network.Friends
{
    class GetID_Request
    {
        public List<string> FacebookIDentifiers;
        public List<SocialType> SocialIdentifiers; // by default will be set to social type users, 'socialtype'

        /// <summary>
        /// Both lists start empty, never null, so callers can Add to them directly.
        /// </summary>
        public GetID_Request()
        {
            FacebookIDentifiers = new List<string>();
            SocialIdentifiers = new List<SocialType>();

        }
    }
}
