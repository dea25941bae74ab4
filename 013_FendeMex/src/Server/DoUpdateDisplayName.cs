/*
 * Declares the request and response packets for updating a display name: the request carries the
 * new NAME, and the response a SUCCED flag.
 */
using Spring.Comms;

namespace FendeMex.Server
{
    [Android.Runtime.Preserve(AllMembers = true)]
    public class UpdateDisplayNameRequest : DataPacket
    {
        
        public string NAME;

        public UpdateDisplayNameRequest()
        { }
    }


    [Android.Runtime.Preserve(AllMembers=true)]
    public class UpdateDisplayNameResponse : DataPacket
    {
        public bool SUCCED
        {
            get;
            set;
        }

        public UpdateDisplayNameResponse()
        { }
    }
}
