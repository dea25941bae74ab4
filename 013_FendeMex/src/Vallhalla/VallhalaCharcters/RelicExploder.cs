/*
 * Bursts a relic into 50 small bouncing particles, each coloured from a three-tone palette or a
 * light grey. The particle list and palette are static, so all instances share one pool.
 * Constructing a new exploder deactivates and respawns every particle at the new spot, taking over
 * any burst still in flight. HasShield swaps in a cooler palette, and update and draw forward to
 * every particle in the pool.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SEngine.Particles;

namespace FendeMex.Vallhalla.VallhalaCharcters
{
    class RelicExploder
    {
        /// <summary>
        /// The pool is created with 50 entries by the first constructor call and reused after that.
        /// </summary>
        static List<BouncingExplodingThing> exploditingthings;

        static Vector3 Clr0;
        static Vector3 Clr1;
        static Vector3 Clr2;

        /// <summary>
        /// This flag belongs to each instance, unlike the pool, and is passed to the particles at
        /// draw time.
        /// </summary>
        bool UseWorldSpace;

        public RelicExploder(Vector2 SpawnPositionInWorldSpace, bool _UseWorldSpace = true, float Ground = 0, bool HasShield = false)
        {
            UseWorldSpace = _UseWorldSpace;
            // The spawn point is shifted by -20 in Y; Vector2 is a struct passed by value, so the
            // caller's vector is unchanged.
            SpawnPositionInWorldSpace.Y -= 20;

            Clr0 = new Vector3(0.94509804f, 0.9137255f, 0.1882353f);
            Clr1 = new Vector3(0.8156863f, 0.6901961f, 0.35686275f);
            Clr2 = new Vector3(0.6666667f, 0.48235294f, 0.24313726f);

            if (HasShield)
            {
                Clr0 = new Vector3(0.94509804f, 0.9137255f, 0.9411765f);
                Clr1 = new Vector3(0.7372549f, 0.6901961f, 0.78431374f);
                Clr2 = new Vector3(0.47058824f, 0.48235294f, 0.98039216f);
            }

            if (exploditingthings == null)
            {
                exploditingthings = new List<BouncingExplodingThing>();
                for (int q = 0; q < 50; q++)
                {
                    exploditingthings.Add(new BouncingExplodingThing(Game1.WHitePixelRect));
                }
            }
            else
            {
                // On reuse every particle is switched off first, and the respawn below reactivates
                // them.
                for (int w = 0; w < exploditingthings.Count; w++)
                {
                    exploditingthings[w].bActive = false;
                }
            }

            for (int e = 0; e < exploditingthings.Count; e++)
            {
                exploditingthings[e].SpawnBouncingExploditingThing(SpawnPositionInWorldSpace, Game1.Rnd, 3f, 12f, -250, -50, -100, 100, Ground, 500f);

                // Next(0, 4) yields 0 to 3, choosing one of the three palette colours or grey with
                // equal odds.
                int Num = Game1.Rnd.Next(0, 4);

                switch(Num)
                {
                    case 0:
                        // The second argument is 0.1 times an integer from 10 to 99, which gives
                        // 1.0 to 9.9.
                        exploditingthings[e].SetColours(false, (0.1f * Game1.Rnd.Next(10, 100)), Clr0.X, Clr0.Y, Clr0.Z, 1f, 1f, 1f);
                        break;
                    case 1:
                        exploditingthings[e].SetColours(false, (0.1f * Game1.Rnd.Next(10, 100)), Clr1.X, Clr1.Y, Clr1.Z, 1f, 1f, 1f);
                        break;
                    case 2:
                        exploditingthings[e].SetColours(false, (0.1f * Game1.Rnd.Next(10, 100)), Clr2.X, Clr2.Y, Clr2.Z, 1f, 1f, 1f);
                        break;
                    case 3:
                        exploditingthings[e].SetColours(false, (0.1f * Game1.Rnd.Next(10, 100)), 0.9f, 0.9f, 0.9f, 1f, 1f, 1f);
                        break;
                    default:
                        exploditingthings[e].SetColours(false, (0.1f * Game1.Rnd.Next(10, 100)), 0.9f, 0.1f, 0.1f, 1f, 1f, 1f);
                        break;
                }
            }
        }

        public void UpdateRelicExploder(float DeltaTime)
        {
            for (int q = 0; q < exploditingthings.Count; q++)
            {
                exploditingthings[q].UpdateBouncingExplodingThing(DeltaTime);
            }
        }

        public void DrawRelicExploder(SpriteBatch pointspritebatch)
        {
            for (int q = 0; q < exploditingthings.Count; q++)
            {
                exploditingthings[q].DrawBouncingExplodingThing(pointspritebatch, AssetContainer.SpriteSheet, UseWorldSpace);
            }
        }
    }
}
