using Spring.Comms;
using SEngine;
using FendeMex.Server;
using FendeMex.Network;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex.StateMachine_SignInFlow.SelvanexSignIn
{
    /// <summary>
    /// Holds the result of one secondary login request. The request is sent in the constructor, and
    /// SelvanexSigninResponse fills in the result.
    /// </summary>
    class SelvanexLogInManager 
    {
        public bool IsWaitingForID;
        string SelvanexUID;
        string SelvanexAccessToken;
        public ServerRequestErrorType errortype;
        string FaceBookAccessToken;

        public SelvanexLogInManager(Player inPlayer, SocialType SocialtypeToSignInWith) 
        {

            string me = "";
            if (SocialtypeToSignInWith == SocialType.FaceBook)
            {
                FaceBookAccessToken = inPlayer.livestats.GetFaceBookAccessToken();
                DoSecondaryLogin doasecondaryfacebooklogin = new DoSecondaryLogin(this, inPlayer, FaceBookAccessToken, SocialtypeToSignInWith);

            }
            else
            {
                // Any social type other than FaceBook sends "0" where the access token would go.
                DoSecondaryLogin doasecondarychinalogin = new DoSecondaryLogin(this, inPlayer, "0", SocialtypeToSignInWith);
            }
            IsWaitingForID = true;
            errortype = ServerRequestErrorType.Unnasigned_None;
        }
        /// <summary>
        /// Clearing IsWaitingForID lets the display's poll pick up the result. The error type alone
        /// decides success.
        /// </summary>
        public void SelvanexSigninResponse(string _SelvanexUID,string _SelvanexToken,ServerRequestErrorType servererrpr)
        {
            IsWaitingForID = false;
            this.SelvanexUID = _SelvanexUID;
            this.SelvanexAccessToken = _SelvanexToken;
            errortype = servererrpr;
        }
        /// <summary>
        /// Only meaningful after a successful response. Stores the Selvanex UID under the current
        /// main display name and saves the player.
        /// </summary>
        public void SetPlayer(Player player)
        {
            player.socialData.SignInWithNewOrExistingID(player.socialData.GetMainDisplayName(), SocialType.Selvanex, SelvanexUID);
            player.SaveThisPlayer(false, false);
        
        }
    }
}
