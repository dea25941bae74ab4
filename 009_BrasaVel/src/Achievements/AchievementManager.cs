namespace BrasaVel.Achievements
{
    /// <summary>
    /// Achievements to submit to the platforms signed into; UserData.UpdateSocials is handed it.
    /// </summary>
    public class AchievementManager
    {
    }
}
