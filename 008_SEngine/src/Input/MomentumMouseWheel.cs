/*
 * Each nonzero wheel reading restarts an ease-out that runs from half the raw movement down to
 * zero over 0.2 of the lerper's time.
 */
using SEngine.Lerp;

namespace SEngine.Input
{
    /// <summary>
    /// Adds a bit of easeinmomentum for scroll posiitons
    /// </summary>
    public class MomentumMouseWheel
    {
        public float MovementThisFrame;

        SinLerper lerper = new SinLerper();

        public void UpdateMomentumMouseWheel(float DeltaTime)
        {
            if (MouseStatus.ScrollWheelMovementThisFrame != 0)
            {
                MovementThisFrame = MouseStatus.ScrollWheelMovementThisFrame * 0.5f;
                lerper.SetLerp(SinCurveType.EaseOut, 0.2f, MovementThisFrame, 0, true);
            }
            // The value is read before the lerper advances, so each frame reports the result of
            // the previous update.
            MovementThisFrame = lerper.CurrentValue;
            lerper.UpdateSinLerper(DeltaTime);
        }
    }
}
