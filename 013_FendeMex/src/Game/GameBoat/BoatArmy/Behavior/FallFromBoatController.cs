/*
 * Launches a character with a random up-and-back speed, then each frame moves it under constant
 * gravity, spins it and keeps its recent positions for a fading trail. On finishing it spawns a
 * water splash. FallOffBoat must come first: until it sets falling, Update does nothing.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelCharacter;

namespace FendeMex.Game.GameBoat.BoatArmy.Behavior
{
    /// <summary>
    /// Throws a character up and backwards out of the boat and lets it fall into the sea under
    /// gravity, leaving a fading trail; Finished once it is below the water line.
    /// </summary>
    class FallFromBoatController
    {
        const float Gravity = 900f;
        const int TrailLength = 8;

        public Color START_TRAIL_COLOR = Color.White;
        public bool Finished;

        Character character;
        public Character characterRef { get { return character; } }
        float fallDepth;
        Vector2 velocity;
        float startY;
        bool falling;
        List<Vector2> trail = new List<Vector2>();

        public FallFromBoatController(Character _character, float FallDepth)
        {
            character = _character;
            fallDepth = FallDepth;
        }

        public void FallOffBoat()
        {
            falling = true;
            Finished = false;
            startY = character.vLocation.Y;
            // Rnd.Next excludes its upper bound, so the push back is 60 to 139 and the upward
            // speed 250 to 399 pixels a second; negative Y is up.
            velocity = new Vector2(-Game1.Rnd.Next(60, 140), -Game1.Rnd.Next(250, 400));
            trail.Clear();
        }

        public void UpdateFallFromBoatController(float DeltaTime)
        {
            if (!falling || Finished)
                return;

            // Recorded before moving, newest at index 0; the oldest point drops off beyond
            // TrailLength.
            trail.Insert(0, character.vLocation);
            if (trail.Count > TrailLength)
                trail.RemoveAt(trail.Count - 1);

            velocity.Y += Gravity * DeltaTime;
            character.vLocation += velocity * DeltaTime;
            character.Rotation += 8f * DeltaTime;

            // Only a descending character can finish. With an upward speed of 300 it rises
            // 300²/(2·900) = 50 pixels in a third of a second, then falls 110 to pass 60 below its
            // start, about 0.83 s in all.
            if (velocity.Y > 0 && character.vLocation.Y > startY + fallDepth)
            {
                Finished = true;
                Game.ParticleSystems.CharacterWaterSplashManager.GetInstance().CreateCharacterWaterSplash(character.vLocation);
            }
        }

        public void DrawTrailAndCharacter(SpriteBatch pointspritebatch, Texture2D texture)
        {
            if (Finished)
                return;

            for (int i = 0; i < trail.Count; i++)
            {
                // The first trail point gets alpha 8/9 and scale about 3.7, the eighth 1/9 and
                // about 1.3, so older points shrink and fade.
                float a = 1f - (i + 1) / (float)(TrailLength + 1);
                pointspritebatch.Draw(AssetContainer.SpriteSheet, trail[i], Game1.WHitePixelRect, START_TRAIL_COLOR * a, 0, Vector2.Zero, 3f * a + 1f, SpriteEffects.None, 0);
            }
            character.DrawCharacter(pointspritebatch, texture, Vector2.Zero, false);
        }
    }
}
