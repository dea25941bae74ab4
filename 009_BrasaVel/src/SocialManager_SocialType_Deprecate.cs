namespace BrasaVel
{
    /// <summary>
    /// The social manager's older list of platforms, still taken by its friends and sign-out calls.
    /// </summary>
    public enum SocialManager_SocialType_Deprecate
    {
        None,
        Facebook
    }
}
