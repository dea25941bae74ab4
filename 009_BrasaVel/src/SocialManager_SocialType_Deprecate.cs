namespace BrasaVel
{
    /// <summary>
    /// The social manager's older list of platforms, still taken by its friends and sign-out calls.
    /// </summary>
    public enum SocialManager_SocialType_Deprecate
    {
        None,
        Facebook,
        GoogleSocialType,
        GameCentre,
        // The same platforms under the names other callers use (Google's game service on Android).
        FaceBook = Facebook,
        Google_Play_Games = GoogleSocialType,
        GoogleGameCenter = GoogleSocialType
    }
}
