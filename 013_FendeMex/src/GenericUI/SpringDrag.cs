using System;

namespace FendeMex
{
    /// <summary>
    /// Scrolling a list by dragging between Min and Max.
    /// </summary>
    static class SpringDrag
    {
        /// <summary>
        /// Returns how far to move the offset this frame: the finger's move while it drags. Past
        /// a bound the offset is held at it, or, when Springy, may be dragged past it and is pulled
        /// back at up to SpringSpeed a frame once let go.
        /// </summary>
        internal static float UpdateSpringyDrag(bool DragActive, float DragThisFrame, float SpringSpeed, float Min, float Max, float CurrentOffset, bool Springy = false)
        {
            float Move = DragActive ? DragThisFrame : 0f;
            float Next = CurrentOffset + Move;
            if (Next >= Min && Next <= Max)
            {
                return Move;
            }
            float Bound = Next < Min ? Min : Max;
            if (!Springy)
            {
                return Bound - CurrentOffset;
            }
            if (DragActive)
            {
                return Move;
            }
            return Math.Sign(Bound - CurrentOffset) * Math.Min(Math.Abs(Bound - CurrentOffset), SpringSpeed);
        }
    }
}
