namespace BrasaVel.ScreenGrab
{
    /// <summary>
    /// Holds the screenshot that the share manager shares.
    /// </summary>
    public class ScreenShotManager
    {
    }
}
