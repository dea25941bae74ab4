/*
 * Drives a Character back and forth along one row. Once it reaches its target it counts down a
 * pause, then picks a new random X between the bounds at the same Y. The constructor can place the
 * character at a random spot and makes its target its own location, so the first pause, of 0 to 3
 * seconds, starts straight away.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelCharacter.AI
{
    /// <summary>
    /// Wanders a character left and right between two bounds: walk to a random spot, stand a
    /// moment, pick another.
    /// </summary>
    public class AI_HorizontalWalkPause
    {
        Character character;
        float LeftBound;
        float RightBound;
        float PauseTimer;

        public AI_HorizontalWalkPause(Character _character, float _LeftBound, float _RightBound, Random rnd, bool StartAtRandomSpot)
        {
            character = _character;
            LeftBound = _LeftBound;
            RightBound = _RightBound;
            if (StartAtRandomSpot)
            {
                character.vLocation.X = GetSpot(rnd);
            }
            character.TargetLocation = character.vLocation;
            PauseTimer = (float)rnd.NextDouble() * 3f;
        }

        public Character GetCharacter()
        {
            return character;
        }

        float GetSpot(Random rnd)
        {
            return LeftBound + (float)rnd.NextDouble() * (RightBound - LeftBound);
        }

        public void Update_AI_HorizontalWalkPause(Random rnd, float DeltaTime, bool UpdateCharacter)
        {
            // Exact equality works because Character.UpdateCharacter sets vLocation to
            // TargetLocation on the final step.
            if (character.vLocation == character.TargetLocation)
            {
                PauseTimer -= DeltaTime;
                if (PauseTimer <= 0)
                {
                    //stands for 1 to 4 seconds at the next spot
                    PauseTimer = 1f + (float)rnd.NextDouble() * 3f;
                    character.TargetLocation = new Vector2(GetSpot(rnd), character.vLocation.Y);
                }
            }
            // With UpdateCharacter false, the caller moves and animates the character itself; only
            // the target is chosen here.
            if (UpdateCharacter)
            {
                character.UpdateCharacter(DeltaTime);
            }
        }

        public void Draw_AI_HorizontalWalkPause(SpriteBatch pointspritebatch, Texture2D texture, Vector2 Offset = default(Vector2))
        {
            // The character's own texture takes priority over the one passed in.
            character.DrawCharacter(pointspritebatch, character.texturePointer != null ? character.texturePointer : texture, Offset, true, true, false, true);
        }
    }
}
