using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SEngine.Particles
{
    /// <summary>
    /// A pooled particle thrown out from a point, spinning and falling under gravity; it goes
    /// inactive once it has faded out or dropped below the screen.
    /// </summary>
    public class ExplodingThing : AnimatedGameObject
    {
        Vector2 Velocity, Gravity;
        float Spin;

        public ExplodingThing(Rectangle DrawRectangle, Random Rnd, bool Animated = false, float FrameInterval = 0, int FrameCount = 0)
        {
            DrawRect = DrawRectangle;
            DrawOrigin = new Vector2(DrawRect.Width, DrawRect.Height) * 0.5f;
            IsAnimating = Animated;
            if (Animated)
                SetUpAnimation(DrawRectangle, FrameCount, true, FrameInterval, FrameInterval, Rnd);
            bActive = false;
        }

        /// <summary>
        /// The direction is drawn from the box MinX..MaxX by MinY..MaxY and given a speed between
        /// MinSpeed and MaxSpeed (units a second); Gravity is in thousands of units a second squared.
        /// </summary>
        public void SpawnExplodingShit(Vector2 Position, Vector2 gravity, Random Rnd, float MinScale, float MaxScale, float MinSpeed, float MaxSpeed, float MaxSpin, float MinX, float MaxX, float MinY, float MaxY)
        {
            vLocation = Position;
            Gravity = gravity * 1000;
            scale = MathStuff.getRandomFloat(MinScale, MaxScale, Rnd);
            Vector2 direction = new Vector2(MathStuff.getRandomFloat(MinX, MaxX, Rnd), MathStuff.getRandomFloat(MinY, MaxY, Rnd));
            if (direction != Vector2.Zero)
                direction.Normalize();
            Velocity = direction * MathStuff.getRandomFloat(MinSpeed, MaxSpeed, Rnd);
            Spin = MathHelper.ToRadians(MathStuff.getRandomFloat(-MaxSpin, MaxSpin, Rnd));
            Rotation = 0;
            bActive = true;
        }

        public void updateExplodingShit(float DeltaTime)
        {
            if (!bActive)
                return;
            Velocity += Gravity * DeltaTime;
            vLocation += Velocity * DeltaTime;
            Rotation += Spin * DeltaTime;
            UpdateColours(DeltaTime);
            if (vLocation.Y > Sengine.ReferenceScreenRes.Y + 100 || (fAlpha <= 0 && fTargetAlpha <= 0))
                bActive = false;
        }

        public void DrawExplodingThing(SpriteBatch spritebatch, Texture2D SpriteSheet, Vector2 Offset)
        {
            if (bActive)
                Draw(spritebatch, SpriteSheet, Offset + vLocation, scale, Rotation, true, DrawRect, fAlpha, GetColour());
        }
    }
}
