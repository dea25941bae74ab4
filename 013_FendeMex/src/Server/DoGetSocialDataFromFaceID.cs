/*
 * Resolves a list of social ids into users that carry their TinyVikings, Selvanex and Facebook
 * ids. DoRequest prefixes each id with its social type and sends a GetSocialDataFromFaceID packet.
 * CallToDelegate turns each returned dictionary into a VikingUser with prefixes stripped. Results
 * and errors reach the delegate as a GetIDResponse.
 */
using Spring.Comms;
using Spring.Comms.Request;
using Spring.Comms.Errors;
using FendeMex.Network;
using FendeMex.Network.Friends;
using System.Collections.Generic;

namespace FendeMex.Server
{
    [Android.Runtime.Preserve(AllMembers=true)]
    public class GetSocialDataFromFaceID : DataPacket
    {
        /// <summary>
        /// Each entry is an id already prefixed with its social type by DoRequest.
        /// </summary>
        public List<string> FACEID
        {
            get;
            set;
        }

        public GetSocialDataFromFaceID()
        { }
    }


    [Android.Runtime.Preserve(AllMembers=true)]
    public class GetSocialDataFromFaceIDResponse : DataPacket
    {
        /// <summary>
        /// One dictionary per resolved user, keyed by social type, holding prefixed ids.
        /// </summary>
        public List<Dictionary<SocialType, string>> RETURNMAP
        {
            get;
            set;
        }

        public GetSocialDataFromFaceIDResponse()
        { }
    }
    /// <summary>
    /// Resolves a list of social ids into users that carry their TinyVikings, Selvanex and Facebook
    /// ids.
    /// </summary>
    class DoGetSocialDataFromFaceID
    {
        GetSelvanexAndVikingIDRequestManager.DEL_ServerResondedToGetSelvanexAndVikingIDRequest delegateCallback;
        Player Player;
        GetSocialDataFromFaceID RequestData;

        public DoGetSocialDataFromFaceID(FendeMex.Network.Friends.GetID_Request inRequest, Player _player, GetSelvanexAndVikingIDRequestManager.DEL_ServerResondedToGetSelvanexAndVikingIDRequest inDelegate)
        {
                this.Player = _player;
                delegateCallback = inDelegate;
                DoRequest(inRequest);
        }

        public void DoRequest(FendeMex.Network.Friends.GetID_Request inRequest)
        {
            // An empty id list is answered at once with NoInternet, and no request is sent.
            if (inRequest.FacebookIDentifiers.Count == 0)
            {
                GetIDResponse errorResponse = new GetIDResponse();
                errorResponse.errortype = ServerRequestErrorType.NoInternet;
                delegateCallback(errorResponse);
                return;
            }

            GetSocialDataFromFaceID req = new GetSocialDataFromFaceID();
            req.FACEID = new List<string>();

            // SocialIdentifiers is paired with FacebookIDentifiers by index, and FaceBook is the
            // default when it runs short. For example, with three ids and one social type, the
            // first id gets that type and the other two are prefixed as FaceBook.
            for (int i = 0; i < inRequest.FacebookIDentifiers.Count;i++)
            {
                string idToSend = "";
                if (inRequest.SocialIdentifiers.Count > i)
                    idToSend = SocialTypes.PrependReturn(inRequest.SocialIdentifiers[i], inRequest.FacebookIDentifiers[i]);
                else
                    idToSend = SocialTypes.PrependReturn(SocialType.FaceBook, inRequest.FacebookIDentifiers[i]);

                req.FACEID.Add(idToSend);
            }
            RequestData = req;
            bool checkValid = SpringCommManager.Singleton.DoRequest<GetSocialDataFromFaceIDResponse>(req, CallToDelegate, true);

            if (!checkValid)
            {
                //WE ARE NOT CONNECTED, and should return no network response
                GetIDResponse errorResponse = new GetIDResponse();
                errorResponse.errortype = ServerRequestErrorType.NoInternet;
                delegateCallback(errorResponse);                
            }
        }
        void CallToDelegate(object inResponse)
        {
            GetSocialDataFromFaceIDResponse response = inResponse as GetSocialDataFromFaceIDResponse;

            // Any reply that is not the expected response type is reported as NoInternet.
            if (response == null)
            {
                GetIDResponse errorResponse = new GetIDResponse();
                errorResponse.errortype = ServerRequestErrorType.NoInternet;
                delegateCallback(errorResponse);
                return;
            }
            GetIDResponse packagedResponse = new GetIDResponse();
            packagedResponse.errortype = ServerRequestErrorType.NoError_EverythingIsGreat;
            packagedResponse.vikingusers = new List<VikingUser>();

            // A user needs all three keys. A missing key throws KeyNotFoundException, the empty
            // catch swallows it, and only that user is left out while the loop continues.
            foreach(Dictionary<SocialType,string> dic in response.RETURNMAP)
            {
                try
                {
                    var vikid = dic[SocialType.TinyVikings];
                    var pixid = dic[SocialType.Selvanex];
                    var faceid = dic[SocialType.FaceBook];

                    VikingUser vu = new VikingUser();
                    // The stored ids have their social-type prefix removed.
                    vu.VikingsUID = SocialTypes.StripPrepend(vikid);
                    vu.SelvanexUID = SocialTypes.StripPrepend(pixid);
                    vu.FaceBookUID = SocialTypes.StripPrepend(faceid);
                    packagedResponse.vikingusers.Add(vu);
                }
                catch
                {
                }
            }
            delegateCallback(packagedResponse);
        }
    }
}
