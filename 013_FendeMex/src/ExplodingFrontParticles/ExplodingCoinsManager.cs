/*
 * A lazily created singleton that pools burst particles for five sprite types, 100 per type. Init
 * must run before the pools exist. Update and Draw return early until then, while Spawn and
 * CancelAll touch the arrays directly. Spawn picks a pool by type and activates inactive particles
 * at a screen position. Update moves every particle and deactivates those below the screen. Draw
 * renders each pool with its own texture.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Particles;
using FendeMex.TownMenu;

namespace FendeMex.ExplodingFrontParticles
{
    sealed class ExplodingCoinsManager
    {
        /// <summary>
        /// Created on the first GetInstance call; the constructor does no setup.
        /// </summary>
        public static ExplodingCoinsManager instance=null;
        public static ExplodingCoinsManager GetInstance()
        {
            if (instance == null)
                instance = new ExplodingCoinsManager();
            return instance;
        }
        /// <summary>
        /// The same gravity vector is passed to every spawned particle.
        /// </summary>
        Vector2 GRAVITY = new Vector2(0, 1f);

        const float MIN_SPEED = 700;
        const float MAX_SPEED = 800;
        const int POOL_SIZE = 100;

        ExplodingThing[] explodingCoins;
        ExplodingThing[] explodingWoods;
        ExplodingThing[] explodingCloths;
        ExplodingThing[] explodingNails;
        ExplodingThing[] explodingRopes;


        Texture2D coinTexture,woodTexture,clothTexture,nailTexture,ropeTexture;

        /// <summary>
        /// One cursor shared by all five pools, so searching any pool moves the starting slot for
        /// the others.
        /// </summary>
        int currentIndexToSpawn = 0;

        bool Initialized = false;

        public ExplodingCoinsManager()
        {
        }

        public void Init()
        {
            Initialized = true;

            // Only five sprite types get pools here, and WATER_TRAIL is not fetched.
            ParticleData.RectTextureData cointextdata = ParticleData.GetData(ParticleData.SPRITE.COIN);

            ParticleData.RectTextureData woodtextdata = ParticleData.GetData(ParticleData.SPRITE.WOOD);
            ParticleData.RectTextureData cloathtextdata = ParticleData.GetData(ParticleData.SPRITE.CLOTH);
            ParticleData.RectTextureData nailtextdata = ParticleData.GetData(ParticleData.SPRITE.NAILS);
            ParticleData.RectTextureData ropetextdata = ParticleData.GetData(ParticleData.SPRITE.ROPE);


            explodingCoins = new ExplodingThing[POOL_SIZE];
            explodingWoods = new ExplodingThing[POOL_SIZE];
            explodingCloths = new ExplodingThing[POOL_SIZE];
            explodingNails = new ExplodingThing[POOL_SIZE];
            explodingRopes = new ExplodingThing[POOL_SIZE];


           // Each slot is built with its pool's source rect, frame interval and frame count, and
           // shares Game1.Rnd.
           for (int i = 0; i < explodingCoins.Length; i++)
            {
             
                    explodingCoins[i] = new ExplodingThing(cointextdata.rect, Game1.Rnd, true, cointextdata.frameInterval, cointextdata.frameCount);
               
           }


            for (int i = 0; i < explodingWoods.Length; i++)
            {

                explodingWoods[i] = new ExplodingThing(woodtextdata.rect, Game1.Rnd, true, woodtextdata.frameInterval, woodtextdata.frameCount);

            }

            for (int i = 0; i < explodingCloths.Length; i++)
            {
             
                explodingCloths[i] = new ExplodingThing(cloathtextdata.rect, Game1.Rnd, true, cloathtextdata.frameInterval, cloathtextdata.frameCount);
            }


            for (int i = 0; i < explodingNails.Length; i++)
            {
        
                explodingNails[i] = new ExplodingThing(nailtextdata.rect, Game1.Rnd, true, nailtextdata.frameInterval, nailtextdata.frameCount);
            }

            for (int i = 0; i < explodingRopes.Length; i++)
            {
      
                explodingRopes[i] = new ExplodingThing(ropetextdata.rect, Game1.Rnd, true, ropetextdata.frameInterval, ropetextdata.frameCount);
            }


            // Textures are kept per pool, because the particles only hold their source rects.
            coinTexture = cointextdata.texture;
            woodTexture = woodtextdata.texture;
            clothTexture = cloathtextdata.texture;
            nailTexture = nailtextdata.texture;
            ropeTexture = ropetextdata.texture;


        }


        public void Spawn(ParticleData.SPRITE _spriteType, Vector2 screenspacePos, int count=20)
        {
            // PixelScale is passed twice, as two separate scale arguments, to every spawn.
            float PSC = SceneData.PixelScale;

            for (int i = 0; i < count; i++)
            {
      
               

                ExplodingThing EX = null;

                   // Every type other than COIN, WOOD, CLOTH and NAILS, WATER_TRAIL included,
                   // falls through to the rope pool.
                   if(_spriteType== ParticleData.SPRITE.COIN)
                {
                    EX = GetValidResource(explodingCoins);



                }
                else if(ParticleData.SPRITE.WOOD == _spriteType)
                {
                    EX = GetValidResource(explodingWoods);


                }
                else if (ParticleData.SPRITE.CLOTH == _spriteType)
                {
                    EX = GetValidResource(explodingCloths);


                }


                else if (ParticleData.SPRITE.NAILS == _spriteType)
                {

                    EX = GetValidResource(explodingNails);

                }
                else
                {
                    EX = GetValidResource(explodingRopes);
                }



                // A full pool ends the whole request, so the rest of count is dropped rather than
                // skipped.
                if (EX == null)
                    return;

                EX.SpawnExplodingShit(screenspacePos, GRAVITY, Game1.Rnd, PSC, PSC, MIN_SPEED, MAX_SPEED, 450f, -100, 0, -50, 50);
                // GetValidResource already left the cursor past the slot it found, and this step
                // moves it one further. For example, finding slot 3 leaves the cursor at 5. The
                // wrap uses the coin pool length, which is 100 like every pool.
                currentIndexToSpawn++;
                currentIndexToSpawn %= explodingCoins.Length;
            }
        }


        /// <summary>
        /// Probes from the shared cursor and wraps around the pool, advancing the cursor on every
        /// probe. It returns the first inactive particle, or null if none is found.
        /// </summary>
        ExplodingThing GetValidResource(ExplodingThing[] pool)
        {

            ExplodingThing extoreturn = null;

            // i runs from Length down to 0 inclusive, so a 100-slot pool gets up to 101 probes,
            // revisiting the starting slot once.
            for (int i = pool.Length; i >= 0; i--)
            {
                ExplodingThing EX = pool[currentIndexToSpawn];

                currentIndexToSpawn++;
                currentIndexToSpawn %= pool.Length;


                if (EX.bActive == false)
    {
                    extoreturn = EX;
                    break;


                }

            }
            return extoreturn;
        }
        public void Update(float DeltaTime)
        {
            if (Initialized == false)
                return;

            for (int i = 0; i < explodingCoins.Length; i++)
            {
                explodingCoins[i].updateExplodingShit(DeltaTime);
                explodingCoins[i].UpdateAnimation(DeltaTime);

                // A particle goes inactive once it is 20 units below the reference screen bottom.
                // Every slot is still updated whether active or not.
                if (explodingCoins[i].vLocation.Y > Sengine.ReferenceScreenRes.Y + 20f)
                    explodingCoins[i].bActive = false;
            }


            for (int i = 0; i < explodingWoods.Length; i++)
            {
                explodingWoods[i].updateExplodingShit(DeltaTime);
                explodingWoods[i].UpdateAnimation(DeltaTime);

                if (explodingWoods[i].vLocation.Y > Sengine.ReferenceScreenRes.Y + 20f)
                    explodingWoods[i].bActive = false;
            }

            for (int i = 0; i < explodingCloths.Length; i++)
            {
                explodingCloths[i].updateExplodingShit(DeltaTime);
                explodingCloths[i].UpdateAnimation(DeltaTime);

                if (explodingCloths[i].vLocation.Y > Sengine.ReferenceScreenRes.Y + 20f)
                    explodingCloths[i].bActive = false;
            }


            for (int i = 0; i < explodingNails.Length; i++)
            {
                explodingNails[i].updateExplodingShit(DeltaTime);
                explodingNails[i].UpdateAnimation(DeltaTime);

                if (explodingNails[i].vLocation.Y > Sengine.ReferenceScreenRes.Y + 20f)
                    explodingNails[i].bActive = false;
            }

            for (int i = 0; i < explodingRopes.Length; i++)
            {
                explodingRopes[i].updateExplodingShit(DeltaTime);
                explodingRopes[i].UpdateAnimation(DeltaTime);

                if (explodingRopes[i].vLocation.Y > Sengine.ReferenceScreenRes.Y + 20f)
                    explodingRopes[i].bActive = false;
            }
        }

        /// <summary>
        /// Only clears the active flags; positions and animation state are left as they are.
        /// </summary>
        public void CancelAll()
        {
            for (int i = 0; i < explodingCoins.Length; i++)
            {
                explodingCoins[i].bActive = false;
            }

            for (int i = 0; i < explodingWoods.Length; i++)
            {

                  explodingWoods[i].bActive = false;
            }

            for (int i = 0; i < explodingCloths.Length; i++)
            {
                explodingCloths[i].bActive = false;
            }

            for (int i = 0; i < explodingNails.Length; i++)
            {
                explodingNails[i].bActive = false;
            }

            for (int i = 0; i < explodingRopes.Length; i++)
            {
                explodingRopes[i].bActive = false;
            }
        }

        public void Draw(SpriteBatch pointspritebatch)
        {
            if (Initialized == false)
                return;

            // All pools draw with a zero offset, so particle positions are used as given in screen
            // space.
            for (int i = 0; i < explodingCoins.Length; i++)
                explodingCoins[i].DrawExplodingThing(pointspritebatch, coinTexture, Vector2.Zero);

            for (int i = 0; i < explodingWoods.Length; i++)
                explodingWoods[i].DrawExplodingThing(pointspritebatch, woodTexture, Vector2.Zero);

            for (int i = 0; i < explodingCloths.Length; i++)
                explodingCloths[i].DrawExplodingThing(pointspritebatch, clothTexture, Vector2.Zero);


            for (int i = 0; i < explodingNails.Length; i++)
                explodingNails[i].DrawExplodingThing(pointspritebatch, nailTexture, Vector2.Zero);
            for (int i = 0; i < explodingRopes.Length; i++)
                explodingRopes[i].DrawExplodingThing(pointspritebatch, ropeTexture, Vector2.Zero);

        }
    }
}
