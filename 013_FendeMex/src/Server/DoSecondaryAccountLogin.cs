/*
 * Logs in with a secondary social account and links it to the player's Selvanex account. The
 * constructor copies the RegisterAccountRequest fields, then calls DoRequest. DoRequest builds the
 * player's prefixed Selvanex id and an override id for the sub-account, then calls
 * LoginWithSubAccount. CallToDelegate either maps an error packet to an error type or parses the
 * returned id and token lists. Every result goes to delegateCallback with the player and the
 * social type being added.
 */
using System;
using Spring.Comms;
using Spring.Comms.Errors;
using Spring.Comms.Request;
using FendeMex.Network;
using FendeMex.Network.SignInContainer;

namespace FendeMex.Server
{
    /// <summary>
    /// Links a secondary social account to the player's Selvanex account and reports back the
    /// original Selvanex and Vikings ids.
    /// </summary>
    class DoSecondaryAccountLogin
    {
        SocialRequestManager.DEL_ServerRespondedRegisterAccountRequest delegateCallback;
        Player Player;
        string SubAccessToken;
        string SubAccUID;
        string SelvanexID;
        SocialType sType;
        /// <summary>
        /// Separates the entries in a multi-account PIXID or ATOK reply.
        /// </summary>
        static char NameDelimeters = ':';
        public DoSecondaryAccountLogin(RegisterAccountRequest inReq, SocialRequestManager.DEL_ServerRespondedRegisterAccountRequest inCallback, Player inPlayer)
        {
                this.Player = inPlayer;
                SubAccessToken = inReq.AccessToken;
                sType = inReq.socialtypeToAdd;
                SubAccUID = inReq.SubAccountUID;
                delegateCallback = inCallback;
                SelvanexID = inReq.ExistingSelvanexID;
                DoRequest(inReq);
        
        }

        public void DoRequest(RegisterAccountRequest request )
        {
            string atok =SubAccessToken;

                string primID = "";
                bool succ = false;
            // Without a Selvanex id the request is abandoned further down as no internet, after
            // the override id has already been built.
            string testPrimID = SocialTypes.PrependReturn(SocialType.Selvanex,Player.socialData.GetThisUID(SocialType.Selvanex,out succ));
                if (succ)
                    primID = testPrimID;
                string pixName = "";
                string sub_OverRide_PrimID = "";

                // The override id is the sub-account id prefixed with its social type. Any ':' in
                // it is then turned into '_', so the colon added before the display name is the
                // only one.
                sub_OverRide_PrimID = SocialTypes.PrependReturn(sType, SubAccUID);
                sub_OverRide_PrimID = sub_OverRide_PrimID.Replace(':', '_');

                if (Player.socialData.DisplayNameHasBeenSet)
                {
                    pixName = Player.socialData.GetMainDisplayName();
                    // For example, a rewritten id S with display name N becomes "S:N". Without a
                    // set display name the id is sent alone.
                    sub_OverRide_PrimID = sub_OverRide_PrimID + ":" + pixName;
                }

            if (!succ)
            {
                RegisterAccountResponse response = new RegisterAccountResponse();
                response.errortype = ServerRequestErrorType.NoInternet;
                delegateCallback(response, Player, sType);
                return;
            }
            
            // Sends the sub-account token together with the player's prefixed Selvanex id and the
            // override id. A false return means the login was never sent.
            bool success = SpringCommManager.Singleton.LoginWithSubAccount(atok, sType, CallToDelegate, primID, sub_OverRide_PrimID);
            if (!success)
            {
                //WE ARE NOT CONNECTED, and should return no network response
                RegisterAccountResponse response = new RegisterAccountResponse();
                response.errortype = ServerRequestErrorType.NoInternet;
                delegateCallback(response, Player, sType);
            }
        }
        
        

        void CallToDelegate(object inResponse)
        {
            Sub_LoginResponse response = inResponse as Sub_LoginResponse;

            if (response == null)
            {
                //SUB LOGIN WAS NOT A TRUE RESPONSE, MEANING IT WAS AN ERROR PACKAGE
                    ErrorDataPacket errpack = inResponse as ErrorDataPacket;

                    // A reply that is neither a login response nor an error packet is reported as
                    // ServerTimeOut.
                    if (errpack == null)
                {
                    RegisterAccountResponse response2 = new RegisterAccountResponse();
                    response2.errortype = ServerRequestErrorType.ServerTimeOut;
                    delegateCallback(response2, Player, sType);
                    return;
                    }

                    // Only the first header in MsgHeadStacks is checked, so the error packet must
                    // carry at least one.
                    if (errpack.MsgHeadStacks[0] == CommsError.NO_CONNECTION || errpack.MsgHeadStacks[0] == CommsError.TIMEOUT)
                    {//NO CONNECTION OR TIMEOUT
                        //the server couldn't service the request
                        RegisterAccountResponse response2 = new RegisterAccountResponse();
                        response2.errortype = ServerRequestErrorType.ServerTimeOut;
                        delegateCallback(response2, Player, sType);
                        return;
                    }
                    else if (errpack.MsgHeadStacks[0] == LoginError.FACEBOOK_PIX_ID_CONFLICT)
                    {
                        RegisterAccountResponse response2 = new RegisterAccountResponse();
                        response2.errortype = ServerRequestErrorType.Facebook_WrongPixID;
                        delegateCallback(response2, Player, sType);
                        return;
                    }
                    else if (errpack.MsgHeadStacks[0] == LoginError.FACEBOOK_PROVIDER_FAIL)
                    {
                        RegisterAccountResponse response2 = new RegisterAccountResponse();
                        response2.errortype = ServerRequestErrorType.Facebook_RejectAToken;
                        delegateCallback(response2, Player, sType);
                        return;
                    }
                    // Any other error code is reported to the caller as a server failure.
                    RegisterAccountResponse otherErrResponse = new RegisterAccountResponse();
                    otherErrResponse.errortype = ServerRequestErrorType.ServerTimeOut;
                    delegateCallback(otherErrResponse, Player, sType);
                    return;
                }
                
                    string PIXID = response.PIXID;
                    string ATOK = response.ATOK;
                    string VikingsAccessToken = "";
                    string VikingsID = "";

                    // A colon-separated reply pairs PIXID and ATOK entries by their position. The
                    // TinyVikings entry gives the Vikings id and token, and the first entry gives
                    // the Selvanex id.
                    if (PIXID.IndexOf(NameDelimeters) > -1)
                    {
                        string[] PIXIDs = PIXID.Split(NameDelimeters);
                        // ATOK must have at least as many entries as PIXID up to the TinyVikings
                        // position, or ATOKs[i] throws. For example, PIXID "A:B" with ATOK "x:y",
                        // where B is TinyVikings, gives VikingsID B stripped, token y, and
                        // Selvanex id A stripped.
                        string[] ATOKs = ATOK.Split(NameDelimeters);

                        for (int i = 0; i < PIXIDs.Length; i++)
                        {
                            string pixindex = PIXIDs[i];
                            if (SocialTypes.GetSocialTypeFromID(pixindex) == SocialType.TinyVikings)
                            {
                                pixindex = SocialTypes.StripPrepend(pixindex);
                                string atokindex = ATOKs[i];
                                VikingsAccessToken = atokindex;
                                VikingsID = pixindex;
                                break;
                            }
                        }
                        PIXID = SocialTypes.StripPrepend(PIXIDs[0]);
                        ATOK = SocialTypes.StripPrepend(ATOKs[0]);
                    }
                    else
                    {
                        // With a single entry no Vikings account is reported, and the Vikings id
                        // and token stay empty strings.
                        PIXID = SocialTypes.StripPrepend(PIXID);
                    }
                    // Only the Selvanex id and the Vikings id and token are passed on. The parsed
                    // ATOK is not part of the result.
                    delegateCallback(new RegisterAccountResponse() { errortype = ServerRequestErrorType.NoError_EverythingIsGreat, OriginalSelvanexID = PIXID,OriginalVikingsAccessToken = VikingsAccessToken,OriginalVikingsID = VikingsID }, Player, sType);
        }
    }
}
