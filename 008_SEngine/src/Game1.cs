using System;
using Microsoft.Xna.Framework;

namespace SEngine
{
    /// <summary>
    /// The engine's view of the running game: the back buffer size and the shared random.
    /// </summary>
    public class Game1
    {
        public static Vector2 ScreenResolution;
        public static Random Rnd = new Random();
    }
}
