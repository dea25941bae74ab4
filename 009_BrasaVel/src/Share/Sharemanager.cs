using BrasaVel.ScreenGrab;

namespace BrasaVel.Share
{
    /// <summary>
    /// Shares screenshots; nothing is waiting to be shared until a share is asked for.
    /// </summary>
    public class Sharemanager
    {
        public void UpdateShareManager(ScreenShotManager screenshotmanager)
        {
        }
    }
}
