/*
 * Handles the reply to a session request. On success it sends a SessionFinalizeRequest carrying
 * SCOMMKEY and the fixed string from GetMyCommunicationKey, and SesssionFinalizeResponseHandler
 * handles the result. On failure it disconnects if no session is up. Otherwise it reconnects on a
 * no-connection or timeout error and disconnects on any other error.
 */
namespace Spring.Comms.Response
{
	public class SessionResponseHandler : ClientResponseHandler<Spring.Comms.Request.SessionResponse>
	{
        public string SCOMMKEY;
        public   string GetMyCommunicationKey()
        {
            return "YOUR_COMMUNICATION_KEY";
        }

        public override void HandleResponse(Spring.Comms.Request.SessionResponse inResponse)
        {
            SesssionFinalizeResponseHandler InnerResponse = new SesssionFinalizeResponseHandler();
            Spring.Comms.Request.SessionFinalizeRequest SessionFinalizeReq = new Comms.Request.SessionFinalizeRequest(){SCOMMKEY = SCOMMKEY,CSPK = GetMyCommunicationKey() };
            RequestManager.Singleton.SendRequest<Spring.Comms.Request.SessionFinalizeResponse>(SessionFinalizeReq, InnerResponse);
        }

        public override void HandleFailedResponse(ErrorDataPacket inFailedResponse)
        {
            if(SpringCommManager.Singleton.IsSessionConnected == false)
            {
                SpringCommManager.Singleton.ForceDisconnect();
                base.HandleFailedResponse(inFailedResponse);
                return;
            }

            // Sleep blocks the calling thread for three seconds before deciding. Only
            // MsgHeadStacks[0] is compared, so that list needs at least one entry. For example, a
            // "TIME OUT" head reconnects, while any other head forces a disconnect.
            System.Threading.Thread.Sleep(3000);
            if(inFailedResponse.MsgHeadStacks[0] == Spring.Comms.Errors.CommsError.NO_CONNECTION || inFailedResponse.MsgHeadStacks[0] == Spring.Comms.Errors.CommsError.TIMEOUT)
            {
                SpringCommManager.Singleton.ReconnectSession();
            }else{
                SpringCommManager.Singleton.ForceDisconnect();
            }
            base.HandleFailedResponse(inFailedResponse);

        }
    }
}
