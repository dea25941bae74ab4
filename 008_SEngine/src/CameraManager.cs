using Microsoft.Xna.Framework;
using SEngine.Lerp;

namespace SEngine
{
    /// <summary>
    /// Moves the camera (Sengine.WorldOriginandScale: X, Y and zoom) toward
    /// Sengine.TargetWorldOriginandScale; UpdateCameraManager runs once a frame.
    /// </summary>
    public class CameraManager
    {
        /// <summary>
        /// Puts the camera on Position at once. With ReportMovement the jump counts as this frame's
        /// camera movement, as a camera that follows something moves.
        /// </summary>
        public static void HardSetCameraPosition(Vector3 Position, bool ReportMovement = false)
        {
            Sengine.WorldOriginMovementThisFrame = ReportMovement ? new Vector2(Position.X - Sengine.WorldOriginandScale.X, Position.Y - Sengine.WorldOriginandScale.Y) : Vector2.Zero;
            Sengine.WorldOriginandScale = Position;
            Sengine.TargetWorldOriginandScale = Position;
            Sengine.CameraLerper.SetLerp(true, Position, Position);
        }

        /// <summary>
        /// Eases the camera to Target; Speed 1 closes half the gap each frame at 60 frames a second.
        /// </summary>
        public static void SetCameraPositionWithLerp(Vector3 Target, float Speed, bool EaseIn = false)
        {
            Sengine.TargetWorldOriginandScale = Target;
            Sengine.CameraLerper.SetLerp(true, Sengine.WorldOriginandScale, Target, Speed * 10, EaseIn);
        }

        /// <summary>
        /// The screen point (reference pixels) that zooming scales about.
        /// </summary>
        public static void SetZoomOriginToExactLocation(Vector2 ZoomOrigin)
        {
            Sengine.ZoomOrigin = ZoomOrigin;
        }

        public static void UpdateCameraManager(float DeltaTime)
        {
            Vector3 old = Sengine.WorldOriginandScale;
            if (old != Sengine.TargetWorldOriginandScale)
            {
                Sengine.CameraLerper.Value = old;
                Sengine.CameraLerper.TargetValue = Sengine.TargetWorldOriginandScale;
                Sengine.CameraLerper.UpdateLerpHandler(DeltaTime);
                Sengine.WorldOriginandScale = Sengine.CameraLerper.Value;
            }
            Sengine.WorldOriginMovementThisFrame = new Vector2(Sengine.WorldOriginandScale.X - old.X, Sengine.WorldOriginandScale.Y - old.Y);
        }
    }
}
