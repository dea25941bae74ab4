/*
 * Uploads a player's cloud save to the server and reports the outcome through a
 * SaveToCloudResponse given to a caller-supplied callback. CloudSaveOnServer is the outgoing
 * packet and CloudSaveOnServerResponse is the reply type the comm manager is asked to produce. The
 * Preserve attributes keep their members from being stripped by the Android linker.
 * DoCloudSaveOnServer sends the request from its constructor. The callback then runs either at
 * once with NoInternet, when no connection is reported, or later through CallToDelegate once the
 * comm manager answers.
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
  public class CloudSaveOnServer : DataPacket
    {
    public string ID = "";
    public string CLOUDDATA;
  }

  [Android.Runtime.Preserve(AllMembers = true)]
  public class CloudSaveOnServerResponse : DataPacket
  {
    public string SUCCED { get; set; }
  }

  class DoCloudSaveOnServer
  {
    CloudSaveNetworkManager.DEL_ServerRespondedToSaveToCloud delegateCallback;

    CloudSaveOnServer DataPacket;

    public DoCloudSaveOnServer(SaveToCloudRequest inRequest, CloudSaveNetworkManager.DEL_ServerRespondedToSaveToCloud inDelegate)
    {
      delegateCallback = inDelegate;
      DoRequest(inRequest);
    }

    public void DoRequest(SaveToCloudRequest inRequest)
    {
			// The ID is the Facebook prefix followed by the request's player UID, and the save
			// string goes out unchanged in CLOUDDATA.
			DataPacket = new CloudSaveOnServer(){ID=Spring.Comms.SocialTypes.GetPrependedSocial(SocialType.Facebook)+inRequest.Player_UID,CLOUDDATA=inRequest.CoudSaveDataString };
      bool ConnectionIsThere = SpringCommManager.Singleton.DoRequest<CloudSaveOnServerResponse>(DataPacket, CallToDelegate);
      if (ConnectionIsThere == false)
      {
        SaveToCloudResponse saveCloudResponse = new SaveToCloudResponse(ServerRequestErrorType.NoInternet);
        delegateCallback(saveCloudResponse);
      }
    }

    void CallToDelegate(System.Object inResponse)
    {
      SaveToCloudResponse saveCloudResponse;

      CloudSaveOnServerResponse ScolOnSerResp = inResponse as CloudSaveOnServerResponse;


      // Anything other than the expected reply type counts as a failure and defaults to
      // NoInternet. Only an error packet whose first header entry is NO CLOUD SAVE is reported
      // more precisely.
      if (ScolOnSerResp == null)
      {
        ErrorDataPacket er= inResponse as ErrorDataPacket;
        //it was an error
        saveCloudResponse = new SaveToCloudResponse(ServerRequestErrorType.NoInternet);
        if (er != null)
        {
          if (er.MsgHeadStacks[0] == "NO CLOUD SAVE")
          {
            saveCloudResponse.error = ServerRequestErrorType.NoCloudSaveWasFoundToDownload;
          }
        }
        delegateCallback(saveCloudResponse);
      }
      else
      {
        saveCloudResponse = new SaveToCloudResponse(ServerRequestErrorType.NoError_EverythingIsGreat);
        delegateCallback(saveCloudResponse);
      }
    }
  }
}
