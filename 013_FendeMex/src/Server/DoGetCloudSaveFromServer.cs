/*
 * Requests a player's cloud save from the server and hands the result to a caller-supplied
 * callback as a LoadFromCloudResponse. GetCloudSaveFromServer carries only the prefixed player ID,
 * and GetCloudSaveFromServerResponse brings the save back in CLOUDDATA. DoGetCloudSaveFromServer
 * starts the request in its constructor. The callback fires immediately with NoInternet and an
 * empty string when the comm manager reports no connection; otherwise it fires from CallToDelegate
 * when a reply or an error arrives.
 */
using System;

using Microsoft.Xna.Framework;

using FendeMex.Network;
using FendeMex.Network.CloudSave;
using Spring.Comms;
using Spring.Comms.Errors;

namespace FendeMex.Server
{
  [Android.Runtime.Preserve(AllMembers = true)]
  public class GetCloudSaveFromServer : DataPacket
    {
    public string ID = "";

  }

  [Android.Runtime.Preserve(AllMembers = true)]
  public class GetCloudSaveFromServerResponse : DataPacket
  {
    public string CLOUDDATA { get; set; }
  }

	class DoGetCloudSaveFromServer 
	{
    CloudSaveNetworkManager.DEL_ServerRespondedToLoadFromCloud delegateCallback;
		GetCloudSaveFromServer DataPacket;

		public DoGetCloudSaveFromServer(LoadFromCloudRequest inRequest, CloudSaveNetworkManager.DEL_ServerRespondedToLoadFromCloud inDelegate)
		{
      delegateCallback = inDelegate;
			DoRequest(inRequest);
		}

		public void DoRequest(LoadFromCloudRequest inRequest)
		{
			// Unlike the upload, the ID prefix here comes from the social type carried by the
			// request, followed by the player UID.
			DataPacket = new GetCloudSaveFromServer(){ID=Spring.Comms.SocialTypes.GetPrependedSocial(inRequest.STypes)+inRequest.Player_UID};
			bool ConnectionIsThere = SpringCommManager.Singleton.DoRequest<GetCloudSaveFromServerResponse>(DataPacket, CallToDelegate);
			if (ConnectionIsThere == false)
			{
        LoadFromCloudResponse lCloudResp = new LoadFromCloudResponse(ServerRequestErrorType.NoInternet,"");
				delegateCallback(lCloudResp);			
			}
		}

		void CallToDelegate(System.Object inResponse)
		{
      LoadFromCloudResponse lCloudResp;
			GetCloudSaveFromServerResponse GCSSR = inResponse as GetCloudSaveFromServerResponse;
			if (GCSSR == null)
			{
				//it  was an errorpacket
        ErrorDataPacket er = inResponse as ErrorDataPacket;
        // Every failure path passes an empty data string. NoInternet is the default and is kept
        // both when there is no error packet and when the first error header is anything other
        // than NO CLOUD SAVE.
        lCloudResp = new LoadFromCloudResponse(ServerRequestErrorType.NoInternet,"");
        if (er == null)
        {
          lCloudResp = new LoadFromCloudResponse(ServerRequestErrorType.NoInternet, "");
        }
        else
        {
          if (er.MsgHeadStacks[0]=="NO CLOUD SAVE")
          {
            lCloudResp = new LoadFromCloudResponse(ServerRequestErrorType.NoCloudSaveWasFoundToDownload, "");
          }
        }
        delegateCallback(lCloudResp);
      }
			else
			{
        // On success the server's CLOUDDATA string is passed to the callback as received.
        LoadFromCloudResponse lc = new LoadFromCloudResponse(ServerRequestErrorType.NoError_EverythingIsGreat,GCSSR.CLOUDDATA);
				delegateCallback(lc);
			}
		}
	}
}
