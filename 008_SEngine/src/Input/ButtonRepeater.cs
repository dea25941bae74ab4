/*
 * Reduces four held-direction flags to one direction each frame and decides whether it fires;
 * Timer, Holding and LastDirection carry the hold between calls, so UpdateMenuRepeats must run
 * every frame with that frame's DeltaTime.
 */
using SEngine.Buttons;

namespace SEngine.Input
{
    /// <summary>
    /// Menu repeats for a held direction: fires at once on press, then after FirstInterval, then every RepeatInterval.
    /// </summary>
    public class ButtonRepeater
    {
        const float FirstInterval = 0.4f;
        const float RepeatInterval = 0.1f;

        float Timer;
        bool Holding;
        DirectionPressed LastDirection = DirectionPressed.None;

        /// <summary>
        /// The next fire waits a full interval instead of coming at once.
        /// </summary>
        public void ForceNonInstant(bool IsFirstInterval)
        {
            // Holding true makes the next update with the same direction count down instead of
            // firing; a different direction still fires at once.
            Holding = true;
            Timer = IsFirstInterval ? FirstInterval : RepeatInterval;
        }

        public bool UpdateMenuRepeats(float DeltaTime, out DirectionPressed Direction, bool DownHeld, bool UpHeld, bool LeftHeld, bool RightHeld, bool AllowDiagonals = false)
        {
            Direction = GetDirection(DownHeld, UpHeld, LeftHeld, RightHeld, AllowDiagonals);
            if (Direction == DirectionPressed.None)
            {
                Holding = false;
                LastDirection = Direction;
                return false;
            }
            // A fresh press or a change of direction fires at once and restarts the longer first
            // wait.
            if (!Holding || Direction != LastDirection)
            {
                Holding = true;
                LastDirection = Direction;
                Timer = FirstInterval;
                return true;
            }
            Timer -= DeltaTime;
            if (Timer <= 0)
            {
                // Adding instead of resetting carries the overshoot into the next wait; e.g. Timer
                // -0.03 becomes 0.07.
                Timer += RepeatInterval;
                return true;
            }
            return false;
        }

        static DirectionPressed GetDirection(bool Down, bool Up, bool Left, bool Right, bool AllowDiagonals)
        {
            // Diagonals are tested first so two held axes give one diagonal; otherwise the order
            // Up, Down, Left, Right picks the winner.
            if (AllowDiagonals)
            {
                if (Up && Right) return DirectionPressed.NorthEast;
                if (Down && Right) return DirectionPressed.SouthEast;
                if (Down && Left) return DirectionPressed.SouthWest;
                if (Up && Left) return DirectionPressed.NorthWest;
            }
            if (Up) return DirectionPressed.Up;
            if (Down) return DirectionPressed.Down;
            if (Left) return DirectionPressed.Left;
            if (Right) return DirectionPressed.Right;
            return DirectionPressed.None;
        }
    }
}
