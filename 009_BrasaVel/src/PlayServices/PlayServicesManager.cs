using GooglePlayServices;

namespace BrasaVel.PlayServices
{
    public enum SignInStatusKind
    {
        NONE,
        SIGNING_IN,
        SIGN_IN_SUCCEEDED,
        SIGN_IN_FAILED,
        COUNT
    }

    /// <summary>
    /// Google Play games sign-in through the GooglePlayServicesManager that the activity built; the
    /// outcome lands in lastKnownSignInStatus, which the social manager polls.
    /// </summary>
    public class PlayServicesManager
    {
        public static SignInStatusKind lastKnownSignInStatus = SignInStatusKind.NONE;

        /// <summary>
        /// Without a services manager there is nothing to sign in with, and the sign-in fails.
        /// </summary>
        public void SignIn()
        {
            GooglePlayServicesManager services = GooglePlayServicesManager.instance;
            if (services == null)
            {
                lastKnownSignInStatus = SignInStatusKind.SIGN_IN_FAILED;
                return;
            }
            lastKnownSignInStatus = SignInStatusKind.SIGNING_IN;
            services.onConnected = (_playerID, _playerDisplayName) => lastKnownSignInStatus = SignInStatusKind.SIGN_IN_SUCCEEDED;
            services.onConnectionFailed = () => lastKnownSignInStatus = SignInStatusKind.SIGN_IN_FAILED;
            services.Connect();
        }

        public bool IsSignedIn()
        {
            return GooglePlayServicesManager.instance != null && GooglePlayServicesManager.instance.IsConnected;
        }

        public string GetPlayerName()
        {
            return GooglePlayServicesManager.instance.GetPlayerName();
        }

        public string GetPlayerUID()
        {
            return GooglePlayServicesManager.instance.GetPlayerID();
        }
    }
}
