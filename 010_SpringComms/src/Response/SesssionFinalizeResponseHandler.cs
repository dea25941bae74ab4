/*
 * Tells every registered session listener the finalize outcome. On a response, each listener gets
 * SessionConnected when SUCCED is true and SessionDisconnected otherwise. On a failed request,
 * each one gets SessionDisconnected. The SUCCED value is also written to the console.
 */
using System;

namespace Spring.Comms.Response
{
	public class SesssionFinalizeResponseHandler : ClientResponseHandler<Request.SessionFinalizeResponse>
	{
        public override void HandleResponse(Request.SessionFinalizeResponse inResponse) {
            System.Console.WriteLine(inResponse.SUCCED);
            foreach(Interface.SpringSessionInteface q in Interface.SessionIntefaceManager.Singleton.SessionsList)
            {
                if (inResponse.SUCCED)
                    q.SessionConnected();
                else
                    q.SessionDisconnected();
            }
        }

        public override void HandleFailedResponse(ErrorDataPacket inFailedResponse) {
            foreach(Interface.SpringSessionInteface q in Interface.SessionIntefaceManager.Singleton.SessionsList)
            {
                q.SessionDisconnected();
            }
        }
    }
}
