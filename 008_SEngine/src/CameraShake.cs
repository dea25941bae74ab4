using System;
using System.Diagnostics;
using Microsoft.Xna.Framework;

namespace SEngine
{
    /// <summary>
    /// A shake that fades out over its duration. The offset is worked out from the clock when
    /// read, so it needs no update call; a new shake replaces the one running.
    /// </summary>
    public class CameraShake
    {
        static Random rnd = new Random();
        static Stopwatch clock = new Stopwatch();
        static float Intensity, Duration, Speed = 1;
        static bool ShakeX, ShakeY;

        /// <summary>
        /// Intensity is the largest offset in reference pixels times ten; Speed scales how fast
        /// the shake dies away.
        /// </summary>
        public static void BeginCameraShake(Random Rnd, float intensity, float duration, bool X, bool Y, float speed)
        {
            rnd = Rnd;
            Intensity = intensity;
            Duration = duration;
            ShakeX = X;
            ShakeY = Y;
            Speed = speed;
            clock.Restart();
        }

        public static Vector2 CameraShakeOffset
        {
            get
            {
                float left = Duration - (float)clock.Elapsed.TotalSeconds * Speed;
                if (!clock.IsRunning || left <= 0 || Duration <= 0)
                    return Vector2.Zero;
                float size = Intensity * 10 * left / Duration;
                return new Vector2(ShakeX ? ((float)rnd.NextDouble() * 2 - 1) * size : 0, ShakeY ? ((float)rnd.NextDouble() * 2 - 1) * size : 0);
            }
        }
    }
}
