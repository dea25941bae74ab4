/*
 * Signs in with a secondary social token and reports to a SelvanexLogInManager by calling
 * SelvanexSigninResponse. The id and token arguments are empty on every error path. DoRequest
 * builds the same override id format as DoSecondaryAccountLogin and calls LoginWithSubAccount.
 * CallToDelegate maps error packets to error types, or parses the returned ids. When a TinyVikings
 * entry is present, it also updates and saves the player before the manager is told.
 */
using System;
using Spring.Comms;
using Spring.Comms.Errors;
using Spring.Comms.Request;
using FendeMex.Network;
using FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex.StateMachine_SignInFlow.SelvanexSignIn;

namespace FendeMex.Server
{
    /// <summary>
    /// Signs in using a secondary social token and hands the result to the Selvanex sign-in manager
    /// instead of a delegate.
    /// </summary>
    class DoSecondaryLogin
    {
        LeaderBoardEvents.Del_ServerRespondedToSubmitNewHighScore delegateCallback;
        /// <summary>
        /// Receives every outcome as an id, a token and an error type.
        /// </summary>
        TownMenu.Options.OptionsSubScreen.Selvanex.StateMachine_SignInFlow.SelvanexSignIn.SelvanexLogInManager PixLogMgr;
        Player Player;
        string SubAccessToken;
        static char NameDelimeters = ':';
        /// <summary>
        /// Holds the Selvanex id sent with the login. CallToDelegate declares a local with the same
        /// name, so this field is not changed by the reply.
        /// </summary>
        string PIXID = "";
        SocialType sType;
        public DoSecondaryLogin(SelvanexLogInManager inPixLogMgr, Player inPlayer, string inSubAccessToken, SocialType inStype)
        {
        PixLogMgr = inPixLogMgr;
                this.Player = inPlayer;
                SubAccessToken = inSubAccessToken;
                sType = inStype;
                DoRequest();
        
        }

        public void DoRequest()
        {
            string atok =SubAccessToken;
            bool succ = false;
            var testpixid = SocialTypes.PrependReturn(SocialType.Selvanex, Player.socialData.GetThisUID(SocialType.Selvanex, out succ));
            // PIXID stays empty when no Selvanex id is known, and the login is still attempted
            // with it.
            if (succ)
                PIXID = testpixid;

            string pixName = "";

            // succ is reused here, so the check below reflects only whether the sub-account id was
            // found, not the Selvanex lookup.
            string subid = SocialTypes.PrependReturn(sType,Player.socialData.GetThisUID(sType,out succ));
            // Any ':' becomes '_' so that the colon added before the display name separates the id
            // from the name.
            subid = subid.Replace(':', '_');
                if (Player.socialData.DisplayNameHasBeenSet)
                {
                    pixName =Player.socialData.GetMainDisplayName();
                    subid = subid + ":" + pixName;
                }
            if (!succ)
            {
                // The manager gets empty id and token strings together with the error.
                PixLogMgr.SelvanexSigninResponse("","",ServerRequestErrorType.NoInternet);
                return;
            }
            bool success = SpringCommManager.Singleton.LoginWithSubAccount(atok, sType, CallToDelegate, PIXID, subid);
            if (!success)
            {
                //WE ARE NOT CONNECTED, and should return no network response
                PixLogMgr.SelvanexSigninResponse("","",ServerRequestErrorType.NoInternet);
            }
        }
        void CallToDelegate(object inResponse)
        {
            Sub_LoginResponse response = inResponse as Sub_LoginResponse;
            if (response == null)
            {
                    //SUB LOGIN WAS NOT A TRUE RESPONSE, MEANING IT WAS AN ERROR PACKAGE
                    ErrorDataPacket errpack = inResponse as ErrorDataPacket;

                    if (errpack == null)
                    {
                        PixLogMgr.SelvanexSigninResponse("","",ServerRequestErrorType.ServerTimeOut);
                        return;
                    }

                    // Only the first error header decides the outcome. Other codes are reported
                    // to the manager as a server timeout.
                    if (errpack.MsgHeadStacks[0] == CommsError.NO_CONNECTION || errpack.MsgHeadStacks[0] == CommsError.TIMEOUT)
                    {//NO CONNECTION OR TIMEOUT
                        //the server couldn't service the request
                        PixLogMgr.SelvanexSigninResponse("","",ServerRequestErrorType.ServerTimeOut);
                        return;
                    }
                    else if (errpack.MsgHeadStacks[0] == LoginError.FACEBOOK_PIX_ID_CONFLICT)
                    {
                        PixLogMgr.SelvanexSigninResponse("","",ServerRequestErrorType.Facebook_WrongPixID);                        
                        return;
                    }
                    else if (errpack.MsgHeadStacks[0] == LoginError.FACEBOOK_PROVIDER_FAIL)
                    {
                        PixLogMgr.SelvanexSigninResponse("", "", ServerRequestErrorType.Facebook_RejectAToken);                        
                        return;
                    }
                    PixLogMgr.SelvanexSigninResponse("","",ServerRequestErrorType.ServerTimeOut);
                    return;
            }

            
                // This local hides the PIXID field for the rest of the method.
                string PIXID = response.PIXID;
                string ATOK = response.ATOK;
                if (PIXID.IndexOf(NameDelimeters) > -1)
                {
                    string[] PIXIDs = PIXID.Split(NameDelimeters);
                    string[] ATOKs = ATOK.Split(NameDelimeters);
                    for (int i = 0; i < PIXIDs.Length; i++)
                    {
                        string pixindex = PIXIDs[i];
                        if (SocialTypes.GetSocialTypeFromID(pixindex) == SocialType.TinyVikings)
                        {
                            pixindex = SocialTypes.StripPrepend(pixindex);
                            string atokindex = ATOKs[i];
                            Player myPlayer = Player;
                            // The player's access token and TinyVikings id are replaced with the
                            // reply's values and saved before the manager is notified.
                            myPlayer.socialData.AccessToken = atokindex;
                            myPlayer.socialData.ReplaceThisUID(SocialType.TinyVikings,pixindex);
                            myPlayer.SaveThisPlayer(false, false);
                            break;
                        }
                    }
                    // The first entry is always taken as the Selvanex id and token.
                    PIXID = SocialTypes.StripPrepend( PIXIDs[0]);
                    ATOK = SocialTypes.StripPrepend( ATOKs[0]);
                    PixLogMgr.SelvanexSigninResponse(PIXID,ATOK,ServerRequestErrorType.NoError_EverythingIsGreat);
                }
                else
                {
                    PIXID = SocialTypes.StripPrepend(PIXID);

                    // With a single entry, the token is passed on exactly as received, without
                    // stripping a prefix.
                    PixLogMgr.SelvanexSigninResponse(PIXID, ATOK, ServerRequestErrorType.NoError_EverythingIsGreat);
                   
                }
        }
    }
}
