/*
 * Sends a login result to every registered login interface: a success calls LoginSucceded on each
 * and a failure calls LoginFailed on each. SpringCommManager registers itself there to track login
 * state. These calls run on the request's worker task, not on the pump.
 */
using System;
using Spring.Comms.Request;
using Spring.Comms.Interface;

namespace Spring.Comms.Response
{
	public class LoginResponseHandler : ClientResponseHandler<LoginResponse> 
	{
		public override void HandleResponse(LoginResponse inResponse)
		{
			Console.WriteLine (inResponse);
			foreach (var loginSessionInt in LoginIntefaceManager.Singleton.LoginSessionList) {
				loginSessionInt.LoginSucceded (inResponse);
			}
		}

		public override void HandleFailedResponse(ErrorDataPacket inFailedResponse)
		{
			base.HandleFailedResponse (inFailedResponse);

			foreach (var loginSessionInt in LoginIntefaceManager.Singleton.LoginSessionList) {
				loginSessionInt.LoginFailed (inFailedResponse);
			}
		}
	}
}
