/*
 * Wraps a TCPManager and the shared RequestManager: the constructor hands its TCPManager to
 * RequestManager.TCPMgr, which every queued request uses to reach the server, and SendRequest just
 * forwards to RequestManager.
 */
using Spring.Comms.Request;
using Spring.Comms.TCP;

namespace Spring.Comms
{
	public class CommunicationRequestManager
	{
		private RequestManager rMgr;
		private TCPManager tcpManager;

		public CommunicationRequestManager ()
		{
			tcpManager = new TCPManager ();
			rMgr = RequestManager.Singleton;
			RequestManager.TCPMgr = tcpManager;
		}

		public bool StartConnection(string inIP, int inPort)
		{
			return tcpManager.StartConnection (inIP, inPort);
		}

		public void ForceDisconnect()
		{
			tcpManager.ForceDisconnect ();
		}

		public void SendRequest<T>(DataPacket inReq, ClientResponseHandler<T> inHandler)
		{
			rMgr.SendRequest <T> (inReq, inHandler);
		}
	}
}
