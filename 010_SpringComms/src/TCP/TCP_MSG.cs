/*
 * Holds one TCP message's text and its owning TCPRequest, starting with empty Data, no owner and
 * RecievedData false.
 */
namespace Spring.Comms.TCP
{
	internal class TCP_MSG
	{
        public string Data;
        public bool RecievedData;
        public TCPRequest OwnerTCPRequest;

        public TCP_MSG()
        {
            Data = "";
            OwnerTCPRequest = null;
            RecievedData = false;
        }
    }
}
