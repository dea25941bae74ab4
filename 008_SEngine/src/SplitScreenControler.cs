using Microsoft.Xna.Framework;

namespace SEngine
{
    /// <summary>
    /// The game draws to one screen: the whole back buffer is viewport 0.
    /// </summary>
    public class SplitScreenControler
    {
        public static GraphicsDeviceManager graphics;

        public static void InitializeSplitScreen(GraphicsDeviceManager graphicsDeviceManager)
        {
            graphics = graphicsDeviceManager;
            Sengine.CurrentViewPort = 0;
        }
    }
}
