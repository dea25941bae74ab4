/*
 * Logs the player into a server sub-account tied to the given ID and reports the result to a
 * SelvanexLogInManager through SelvanexSigninResponse, which takes an ID, a token and an error
 * type. The constructor stores the manager, player and ID and sends the request at once. DoRequest
 * can report NoInternet before any network call. CallToDelegate maps the server's reply or error
 * packet onto the manager's error types, and every failure passes two empty strings.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Spring.Comms;
using Spring.Comms.Errors;
using Spring.Comms.Request;
using FendeMex.Network;
using FendeMex.TownMenu.Options.OptionsSubScreen;
using FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex.StateMachine_SignInFlow;
using FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex.StateMachine_SignInFlow.SelvanexSignIn;

namespace FendeMex.Server
{
	class DoSelvanexToGameTieLogin
	{
		#region //members
    LeaderBoardEvents.Del_ServerRespondedToSubmitNewHighScore delegateCallback;

		Player Player;

    SelvanexLogInManager PixLogMgr;
    string SelvanexID;

    #endregion

		public DoSelvanexToGameTieLogin(SelvanexLogInManager inPixLogMgr, Player inPlayer, string inSelvanexID)
		{
      PixLogMgr = inPixLogMgr;
      Player = inPlayer;
      SelvanexID = inSelvanexID;
			
      DoRequest();
    }

		public void DoRequest()
		{
		  string AccessToken=Player.socialData.AccessToken;
      string PLID = SelvanexID;

      bool IsLocal=false;
      // GetThisUID also reports through IsLocal whether the Facebook UID is local. When it is not,
      // the request is abandoned with NoInternet before the comm manager is contacted.
      string Sstring = SocialTypes.PrependReturn(SocialType.Facebook, Player.socialData.GetThisUID(SocialType.Facebook,out IsLocal));

      if (IsLocal == false)
      {
        PixLogMgr.SelvanexSigninResponse("", "", ServerRequestErrorType.NoInternet);
        return;
      }

        // The player's stored access token is sent with the social type left at its default, the
        // caller's ID and the prefixed Facebook UID.
        bool connected= SpringCommManager.Singleton.LoginWithSubAccount(AccessToken,
        default(SocialType), CallToDelegate,PLID,Sstring);

      if (connected == false)
      {
        PixLogMgr.SelvanexSigninResponse("","", ServerRequestErrorType.NoInternet);
      }
    }

    void CallToDelegate(System.Object inResponse)
    {
      Sub_LoginResponse lrsp =inResponse as Sub_LoginResponse;

      // A reply that is neither a Sub_LoginResponse nor an error packet is treated as a server
      // timeout. Known error headers pick a specific type, and unknown ones also fall back to
      // ServerTimeOut.
      if (lrsp == null)
      {
        ErrorDataPacket erp = inResponse as ErrorDataPacket;
        if (erp == null)
        {
          PixLogMgr.SelvanexSigninResponse("", "", ServerRequestErrorType.ServerTimeOut);
          return;
        }

        if (erp.MsgHeadStacks[0] == CommsError.NO_CONNECTION ||
          erp.MsgHeadStacks[0] == CommsError.TIMEOUT)
        {
          PixLogMgr.SelvanexSigninResponse("", "", ServerRequestErrorType.ServerTimeOut);
        }
        else if (erp.MsgHeadStacks[0] == LoginError.GAME_PIX_ID_CONFLICT)
        {
          PixLogMgr.SelvanexSigninResponse("", "",ServerRequestErrorType.Facebook_WrongPixID);
        }
        else if (erp.MsgHeadStacks[0] == LoginError.GAME_PROVIDER_FAIL)
        {
          PixLogMgr.SelvanexSigninResponse("", "", ServerRequestErrorType.Facebook_RejectAToken);
        }
        else
        {
          PixLogMgr.SelvanexSigninResponse("", "", ServerRequestErrorType.ServerTimeOut);
        }

        return;
      }

      // Even a successful reply is rejected as a wrong ID when PIXID is empty.
      if (lrsp.PIXID=="")
      {
        PixLogMgr.SelvanexSigninResponse("","", ServerRequestErrorType.Facebook_WrongPixID);
        return;
      }
    

      // The social prefix is stripped from PIXID before it reaches the manager, together with the
      // returned ATOK.
      PixLogMgr.SelvanexSigninResponse(SocialTypes.StripPrepend(lrsp.PIXID), lrsp.ATOK, ServerRequestErrorType.NoError_EverythingIsGreat);
    }



  }
}
