namespace BrasaVel
{
    /// <summary>
    /// Where a platform sign-in stands; the platform managers report it and SocialManager polls it.
    /// </summary>
    public enum SocialSignInStateAndeErrors
    {
        None,
        SigningIn,
        SignInSuccess,
        SigninInFailed,
        UserCancelled
    }
}
