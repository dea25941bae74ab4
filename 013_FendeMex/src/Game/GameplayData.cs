/*
 * Fixed tuning values for gameplay; BEAT_TIME sets the swipe manager's timing in GameManager's
 * non-row mode.
 */
using Microsoft.Xna.Framework;

namespace FendeMex.Game
{
    class GameplayData
    {
        public static Vector2 ARROW_SCALE = new Vector2(20f, 25f);
        public static Vector2 WAVE_AMPLITUDE = new Vector2(50f, 70f);
        public static Vector2 HUMP_COUNT = new Vector2(1.0f, 1.5f);

        public const float BEAT_TIME = 3f; //inverse is beats per second
        public const int SWIPE_ARROW_COUNT = 12;
        public const float WAVE_SPEED = 2f;
        /// <summary>
        /// Evaluates to 52.5.
        /// </summary>
        public const float MAX_BOAT_ACCELERATION = 7.5f * 7;

    }
}
