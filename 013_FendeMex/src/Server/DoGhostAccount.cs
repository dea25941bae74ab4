/*
 * Merges a ghost Selvanex account into an existing one on the server. The constructor stores the
 * CreateGhostAccountRequest and rewrites its social ids. DoRequest copies the request into a
 * GhostAccount packet. CallToDelegate turns the reply into a CreateGhostAccountResponse for
 * delegateCallback, whose only outcomes are success or NoInternet.
 */
using System;
using System.Collections.Generic;
using FendeMex.Network;
using Spring.Comms;
using Spring.Comms.Errors;
using Spring.Comms.Request;
using FendeMex.Network.SignInContainer;

namespace FendeMex.Server
{
    /// <summary>
    /// Merges a ghost Selvanex account into an existing one. All social ids are sent with their
    /// prefixes.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    public class GhostAccount : DataPacket
    {
        /// <summary>
        /// GPID is the ghosted Selvanex id and EPID the existing one to keep. DoRequest fills both
        /// with prefixed values.
        /// </summary>
        public string GPID;
        public string EPID;
        /// <summary>
        /// ST and ID are parallel lists taken straight from the request's social types and ids.
        /// </summary>
        public List<SocialType> ST;
        public List<string> ID;
        public List<string> ATOK;
        public GhostAccount()
        { }
    }


    [Android.Runtime.Preserve(AllMembers=true)]
    public class GhostAccountResponse : DataPacket
    {
        public bool SUCCED
        {
            get;
            set;
        }

        public GhostAccountResponse()
        { }
    }
    class DoGhostAccount
    {
        SocialRequestManager.DEL_ServerRespondedToGhostRequest delegateCallback;
        Player Player;
        public DoGhostAccount(CreateGhostAccountRequest ghostrequest_NewSelvanexUIDAssigned, SocialRequestManager.DEL_ServerRespondedToGhostRequest outdelegate, Player player)
        {
            delegateCallback = outdelegate;
            Player = player;

            // req has to be assigned before DoRequest, because DoRequest reads all of its values
            // from it.
            req = ghostrequest_NewSelvanexUIDAssigned;
            if (ghostrequest_NewSelvanexUIDAssigned.socail_UIDs_ToConvert != null)
            {
                for (int i = 0; i < ghostrequest_NewSelvanexUIDAssigned.socail_UIDs_ToConvert.Count; i++)
                {
                    // Rewrites the caller's own list in place, turning every ':' into '_' in each
                    // social id before it is sent.
                    ghostrequest_NewSelvanexUIDAssigned.socail_UIDs_ToConvert[i] = ghostrequest_NewSelvanexUIDAssigned.socail_UIDs_ToConvert[i].Replace(':', '_');
                }
            }
            DoRequest();
        }


        CreateGhostAccountRequest req;

        public void DoRequest()
        {
            string atok = Player.socialData.AccessToken;
            // The token sent in ATOK is the request's AcsTkn, not the player's stored access
            // token.
            bool success = SpringCommManager.Singleton.DoRequest<GhostAccountResponse>(new GhostAccount() { EPID  = SocialTypes.PrependReturn(SocialType.Selvanex,req.ExistingSelvanexID_ToBeRetained),GPID = SocialTypes.PrependReturn(SocialType.Selvanex,req.GhostedSelvanexUID),ATOK=req.AcsTkn, ID = req.socail_UIDs_ToConvert,ST=req.socailsToConvert }, CallToDelegate, true);

            if (!success)
            {
                //WE ARE NOT CONNECTED, and should return no network response
                CreateGhostAccountResponse mrr = new CreateGhostAccountResponse();
                mrr.errortype = ServerRequestErrorType.NoInternet;
                delegateCallback(mrr, Player);
                return;
            }
        }

        void CallToDelegate(object inResponse)
        {
            GhostAccountResponse response = inResponse as GhostAccountResponse;
            // Any non-success packet, including a server error, is reported as no internet. A
            // response with SUCCED false is reported the same way.
            if (response == null)
            {
                ErrorDataPacket edp = inResponse as ErrorDataPacket;

                CreateGhostAccountResponse mrr = new CreateGhostAccountResponse();
                mrr.errortype = ServerRequestErrorType.NoInternet;
                delegateCallback(mrr, Player);
                return;
            }

            CreateGhostAccountResponse mrl = new CreateGhostAccountResponse();
            // SUCCED false is reported as NoInternet, so the caller cannot tell it apart from a
            // lost connection.
            mrl.errortype = response.SUCCED ? ServerRequestErrorType.NoError_EverythingIsGreat : ServerRequestErrorType.NoInternet;
            delegateCallback(mrl, Player);
        }
    }
}
