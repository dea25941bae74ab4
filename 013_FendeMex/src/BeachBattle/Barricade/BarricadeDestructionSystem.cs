/*
 * Produces wood splinter bursts when the barricade is hit or destroyed. A static pool of particles
 * is built once and shared by every instance, and later constructions only deactivate the pooled
 * particles. HitBarricade and DestroyBarricade activate pooled particles at impact points. The
 * owner then calls the update and draw methods each frame, and these advance and render the whole
 * pool.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Particles;

namespace FendeMex.BeachBattle.Barricade
{
    class BarricadeDestructionSystem
    {
        /// <summary>
        /// Pool of 50 splinter particles, kept static so every instance shares it.
        /// </summary>
        static List<BouncingExplodingThing> exploditingthings;

        /// <summary>
        /// Returns a random splinter region from the sheet that DrawBarricadeDestructionSystem
        /// draws from.
        /// </summary>
        internal static Rectangle GetWoodSplinterRect()
        {
            Rectangle rect = new Rectangle();

            int RandomIndex = Game1.Rnd.Next(0, 10);

            switch(RandomIndex)
            {
                case 0:
                    rect = new Rectangle(132, 815, 8, 10);
                    break;


                case 1:
                    rect = new Rectangle(141, 815, 6, 9);
                    break;


                case 2:
                    rect = new Rectangle(148, 815, 8, 8);
                    break;


                case 3:
                    rect = new Rectangle(156, 815, 10, 13);
                    break;


                case 4:
                    rect = new Rectangle(168, 815, 15, 10);
                    break;


                case 5:
                    rect = new Rectangle(132, 826, 6, 10);
                    break;


                case 6:
                    rect = new Rectangle(139, 826, 10, 7);
                    break;


                case 7:
                    rect = new Rectangle(150, 829, 8, 6);
                    break;


                case 8:
                    rect = new Rectangle(159, 829, 8, 4);
                    break;


                case 9:
                    rect = new Rectangle(150, 829, 8, 6);
                    break;


                case 10:
                    rect = new Rectangle(159, 829, 8, 4);
                    break;


                case 11:
                    rect = new Rectangle(168, 826, 10, 8);
                    break;


                case 12:
                    rect = new Rectangle(132, 837, 7, 10);
                    break;


                case 13:
                    rect = new Rectangle(140, 836, 11, 7);
                    break;


                case 14:
                    rect = new Rectangle(152, 836, 10, 10);
                    break;


                case 15:
                    rect = new Rectangle(163, 835, 13, 9);
                    break;


                case 16:
                    rect = new Rectangle(140, 844, 11, 4);
                    break;


                case 17:
                    rect = new Rectangle(132, 848, 8, 8);
                    break;


            }

            return rect;
        }

        /// <summary>
        /// Builds the pool only once. Later constructions deactivate every particle, so splinters
        /// left from a previous battle disappear.
        /// </summary>
        public BarricadeDestructionSystem()
        {

            if (exploditingthings == null)
            {
                exploditingthings = new List<BouncingExplodingThing>();



                for (int i = 0; i < 50; i++)
                {
                    exploditingthings.Add(new BouncingExplodingThing(GetWoodSplinterRect()));

                    exploditingthings[i].bActive = false;
                }

            }
            else
            {
                for (int i = 0; i < exploditingthings.Count; i++)
                {
                    exploditingthings[i].bActive = false;

                }
            }


        }

        /// <summary>
        /// Spawns 10 to 14 splinters at the impact point, walking the pool in order. A particle
        /// counts only when its spawn call succeeds, so a busy pool can yield fewer splinters.
        /// </summary>
        public void HitBarricade(Vector2 CollisionPointOfProjectile)
        {
            int NumberToSpawn = Game1.Rnd.Next(10, 15);

            for (int i = 0; i < exploditingthings.Count; i++)
            {
                if (NumberToSpawn > 0)
                {

                    // The numeric spawn settings are the same ones DestroyBarricade uses, so hits
                    // and destruction look alike.
                    if (exploditingthings[i].SpawnBouncingExploditingThing(CollisionPointOfProjectile, Game1.Rnd, 3f, 4f,
                        -500, -300, -150, 150, 0f, 500f))
                    {
                        exploditingthings[i].SetAlpha(false, 1f, 1f, 0f);
                        NumberToSpawn--;
                    }

                }
            }

        }



        /// <summary>
        /// Makes four bursts of 10 to 14 splinters, up to 56 in total. Each burst is at the
        /// barricade's x and a random height from -DropHeightForCentralBit to -1; for example, -70
        /// to -1 for the wooden barricade.
        /// </summary>
        public void DestroyBarricade()
        {
            for (int j = 0; j < 4; j++)
            {
                Vector2 CollisionPointOfProjectile = new Vector2(BarricadeObject.Xpos, Game1.Rnd.Next(-(int)BarricadeObject.DropHeightForCentralBit, 0));

                int NumberToSpawn = Game1.Rnd.Next(10, 15);

                for (int i = 0; i < exploditingthings.Count; i++)
                {
                    if (NumberToSpawn > 0)
                    {

                        if (exploditingthings[i].SpawnBouncingExploditingThing(CollisionPointOfProjectile, Game1.Rnd, 3f, 4f,
                            -500, -300, -150, 150, 0f, 500f))
                        {
                            exploditingthings[i].SetAlpha(false, 1f, 1f, 0f);
                            NumberToSpawn--;
                        }

                    }
                }

            }
        }

        /// <summary>
        /// Updates all pooled particles, not only the ones just spawned.
        /// </summary>
        public void UpdateBarricadeDestructionSystem(float DeltaTime)
        {
            for (int i = 0; i < exploditingthings.Count; i++)
            {
                exploditingthings[i].UpdateBouncingExplodingThing(DeltaTime);

            }
        }

        /// <summary>
        /// Draws from SpriteSheet2, the sheet that the splinter rectangles index.
        /// </summary>
        public void DrawBarricadeDestructionSystem(SpriteBatch pointspritebatch)
        {
            for (int i = 0; i < exploditingthings.Count; i++)
            {
                exploditingthings[i].DrawBouncingExplodingThing(pointspritebatch, AssetContainer.SpriteSheet2, true);

            }
        }
    }
}
