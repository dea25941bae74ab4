using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SEngine.Particles
{
    /// <summary>
    /// A pooled splinter that flies up, falls to a ground line below its spawn point and bounces
    /// there, losing half its speed each bounce, until it has faded out.
    /// </summary>
    public class BouncingExplodingThing : GameObject
    {
        Vector2 Velocity;
        float Gravity, GroundY, Spin;

        public BouncingExplodingThing(Rectangle DrawRectangle)
        {
            DrawRect = DrawRectangle;
            DrawOrigin = new Vector2(DrawRect.Width, DrawRect.Height) * 0.5f;
            bActive = false;
        }

        /// <summary>
        /// Ground is how far below the spawn point the splinter lands. Returns false, doing
        /// nothing, while this one is still in use.
        /// </summary>
        public bool SpawnBouncingExploditingThing(Vector2 Position, Random Rnd, float MinScale, float MaxScale, float MinYVelocity, float MaxYVelocity, float MinXVelocity, float MaxXVelocity, float Ground, float gravity)
        {
            if (bActive)
                return false;
            vLocation = Position;
            scale = MathStuff.getRandomFloat(MinScale, MaxScale, Rnd);
            Velocity = new Vector2(MathStuff.getRandomFloat(MinXVelocity, MaxXVelocity, Rnd), MathStuff.getRandomFloat(MinYVelocity, MaxYVelocity, Rnd));
            GroundY = Position.Y + Ground;
            Gravity = gravity;
            Spin = Velocity.X * 0.05f;
            Rotation = 0;
            bActive = true;
            return true;
        }

        public void UpdateBouncingExplodingThing(float DeltaTime)
        {
            if (!bActive)
                return;
            Velocity.Y += Gravity * DeltaTime;
            vLocation += Velocity * DeltaTime;
            Rotation += Spin * DeltaTime;
            if (vLocation.Y > GroundY && Velocity.Y > 0)
            {
                vLocation.Y = GroundY;
                Velocity *= new Vector2(0.5f, -0.5f);
                Spin *= 0.5f;
            }
            UpdateColours(DeltaTime);
            if (fAlpha <= 0 && fTargetAlpha <= 0)
                bActive = false;
        }

        public void DrawBouncingExplodingThing(SpriteBatch spritebatch, Texture2D SpriteSheet, bool UseWorldSpace)
        {
            if (!bActive)
                return;
            if (UseWorldSpace)
                Draw(spritebatch, SpriteSheet, RenderMath.TranslateWorldSpaceToScreenSpace(vLocation), scale * Sengine.WorldOriginandScale.Z, Rotation, true, DrawRect, fAlpha, GetColour());
            else
                Draw(spritebatch, SpriteSheet, vLocation, scale, Rotation, true, DrawRect, fAlpha, GetColour());
        }
    }
}
