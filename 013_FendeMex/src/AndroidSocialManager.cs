namespace GooglePlayServices
{
    /// <summary>
    /// The sign-in kind that stands for the platform's own game service: Google Play on Android.
    /// </summary>
    static class AndroidSocialManager
    {
        internal static Spring.Comms.SocialType GetSocialType()
        {
            return Spring.Comms.SocialType.Google;
        }
    }
}
