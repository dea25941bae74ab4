/*
 * Locks a per-frame drag vector to one axis once the motion clearly favours that axis. The lock
 * holds across frames until a zero drag resets it.
 */
using Microsoft.Xna.Framework;

namespace SEngine
{
    public class LockedDragController
    {
        static bool IsDraggingVertically;
        static bool IsDraggingHorizontallty;

        public static void UpdateLockedDragController(ref Vector2 DragVectorThisFrame)
        {
            if (DragVectorThisFrame != Vector2.Zero)
            {
                float absx = System.Math.Abs(DragVectorThisFrame.X);
                float absy = System.Math.Abs(DragVectorThisFrame.Y);
                // A lock needs one component to be more than twice the other and above 10. A drag
                // of (30, 8) locks horizontal; (5, 4) changes nothing and keeps any earlier lock.
                if (absx > (absy * 2) && absx > 10)
                {
                    IsDraggingHorizontallty = true;
                    IsDraggingVertically = false;
                }
                else if (absy > (absx * 2) && absy > 10)
                {
                    IsDraggingHorizontallty = false;
                    IsDraggingVertically = true;
                }

                if (IsDraggingVertically == true)
                {
                    DragVectorThisFrame.X = 0;
                    return;
                }

                if (IsDraggingHorizontallty == true)
                {
                    DragVectorThisFrame.Y = 0;
                    return;
                }

            }
            else
            {
                // A zero vector clears both locks, so the next drag starts unlocked.
                IsDraggingHorizontallty = false;
                IsDraggingVertically = false;
            }

        }



    }
}
