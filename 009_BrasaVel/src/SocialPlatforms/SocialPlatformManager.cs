namespace BrasaVel.SocialPlatforms
{
    /// <summary>
    /// The social platforms the social manager can ask for friends.
    /// </summary>
    public class SocialPlatformManager
    {
    }
}
