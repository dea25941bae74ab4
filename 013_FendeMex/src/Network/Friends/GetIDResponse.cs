/*
 * Reply holding a list of VikingUser records and an error type; the constructor leaves both unset.
 */
using System.Collections.Generic;

namespace FendeMex.Network.Friends
{
    class GetIDResponse
    {
        public List<VikingUser> vikingusers;
        public ServerRequestErrorType errortype;

        public GetIDResponse()
        {

        }
    }
}
