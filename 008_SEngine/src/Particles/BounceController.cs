using Microsoft.Xna.Framework;

namespace SEngine.Particles
{
    /// <summary>
    /// Drops a point from its start under gravity onto a ground line and bounces it there a set
    /// number of times; the caller adds the change each frame to its own position.
    /// </summary>
    public class BounceController
    {
        public bool IsActive;

        Vector2 Start, Offset, Velocity;
        float GroundOffset, Friction, Bounciness, Gravity;
        int BouncesLeft;

        /// <summary>
        /// Where the point is now: the start plus every change so far.
        /// </summary>
        public Vector2 CurrentLoc { get { return Start + Offset; } }

        /// <summary>
        /// GroundOffset is the ground line's height below the start; each bounce keeps Bounciness of
        /// the fall speed and Friction of the sideways speed. A negative YVelocity throws upward.
        /// </summary>
        public BounceController(Vector2 Start, float XVelocity, float GroundOffset, float Friction, float Bounciness, float YVelocity, float Gravity, int Bounces)
        {
            this.Start = Start;
            Velocity = new Vector2(XVelocity, YVelocity);
            this.GroundOffset = GroundOffset;
            this.Friction = Friction;
            this.Bounciness = Bounciness;
            this.Gravity = Gravity;
            BouncesLeft = Bounces;
            IsActive = true;
        }

        public Vector2 UpdateBounceController_GetChangeFromLastFrame(float DeltaTime)
        {
            if (!IsActive)
                return Vector2.Zero;
            Vector2 old = Offset;
            Velocity.Y += Gravity * DeltaTime;
            Offset += Velocity * DeltaTime;
            if (Offset.Y >= GroundOffset && Velocity.Y > 0)
            {
                Offset.Y = GroundOffset;
                Velocity = new Vector2(Velocity.X * Friction, -Velocity.Y * Bounciness);
                if (--BouncesLeft <= 0)
                    IsActive = false;
            }
            return Offset - old;
        }
    }
}
