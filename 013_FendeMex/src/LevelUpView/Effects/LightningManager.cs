/*
 * Builds a zigzag lightning bolt upward from near the pillar top as a list of LightningPiece
 * objects, reveals the pieces one by one and reports through AllAreOn when every piece is showing.
 * StartNewLightningStrike plays the sound, lays out the pieces and sets their delays.
 * UpdateLghtning counts the delays down each frame, and DrawLightningManager draws only revealed
 * pieces.
 */
using System.Collections.Generic;
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace FendeMex.LevelUpView.Effects
{
    using System.Collections.Generic;
    using Microsoft.Xna.Framework;
    using SEngine;

    class LightningManager
    {
        List<LightningPiece> lightningpieces;
        /// <summary>
        /// True before any strike and again once every piece is shown and 0.1 s more has passed;
        /// StartNewLightningStrike sets it false.
        /// </summary>
        public bool AllAreOn;
        float ExtraTimer;

        public LightningManager()
        {
            AllAreOn = true;
            lightningpieces = new List<LightningPiece>();
        }

        public void StartNewLightningStrike(Vector2 PillarTopInWorldSpace)
        {
            Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.Lightning);
            lightningpieces = new List<LightningPiece>();

            // Random.Next excludes its upper bound, so the start X moves by -20 to 19.
            PillarTopInWorldSpace.X += Game1.Rnd.Next(-20, 20);

            bool LeftToRight = true;
            if (Game1.Rnd.Next(0,2) == 1)
            {
                LeftToRight = false;
            }
           
            int Failsafe = 0;
            // Each piece moves the ref position on to where the next one starts. The loop ends
            // once Y reaches -800 or less, or after 21 pieces, whichever comes first.
            while (PillarTopInWorldSpace.Y > -800f)
            {
                    LightningPiece NewPiece = new LightningPiece(LeftToRight, ref PillarTopInWorldSpace);
                    lightningpieces.Add(NewPiece);
                    LeftToRight = !LeftToRight;
                    Failsafe += 1;
                    if (Failsafe > 20)
                    {
                        break;
                    }
                
            }

            int DelayINdex = 0;
            // The last piece added gets delay 0 and the first piece the largest, so the bolt
            // appears from its far end back to its start, 0.01 s apart. With 21 pieces the first
            // one shows after 0.2 s.
            for (int i = lightningpieces.Count - 1; i > -1; i--)
            {
                lightningpieces[i].SetLightningPiecDelay(DelayINdex);
                DelayINdex += 1;
            }

            AllAreOn = false;
            ExtraTimer = 0.1f;
        }

        public void UpdateLghtning(float DeltaTime)
        {

            // Stays true only if no piece is still inactive, that is, every piece has been
            // revealed; an empty list leaves it true.
            bool AllAreInactive = true;
            for (int i = 0; i < lightningpieces.Count; i++)
            {

                lightningpieces[i].UpdateLightning(DeltaTime);
                if (!lightningpieces[i].bActive)
                {
                    AllAreInactive = false;
                }
            }

            if (AllAreInactive)
            {
                ExtraTimer -= DeltaTime;
                if (ExtraTimer < 0f)
                {
                    AllAreOn = true;
                }
            }
        }


        public void DrawLightningManager(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch)
        {
            for (int i = 0; i < lightningpieces.Count; i++)
            {
                lightningpieces[i].DrawLightningPiece(pointspritebatch);
            }
        }


    }
}
