namespace BrasaVel
{
    /// <summary>
    /// Game Center sign-in. Game Center is an iOS service, so on this platform a sign-in fails.
    /// </summary>
    public class IOSGameCenterManager
    {
        public SocialSignInStateAndeErrors GameCenterSignInState = SocialSignInStateAndeErrors.None;

        public void SignIn()
        {
            GameCenterSignInState = SocialSignInStateAndeErrors.SigninInFailed;
        }

        public bool GetIsAuthenticated()
        {
            return GameCenterSignInState == SocialSignInStateAndeErrors.SignInSuccess;
        }

        public string GetPlayerName()
        {
            return "";
        }

        public string GetPlayerID()
        {
            return "";
        }
    }
}
