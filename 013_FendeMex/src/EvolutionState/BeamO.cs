/*
 * A single falling light beam, drawn as the white pixel stretched by a random width and height. It
 * moves down at a per-beam speed while its alpha cycles. Once its Y passes the screen bottom,
 * SetUpBeam re-rolls its size, speed and position just above the top. The constructor passes true,
 * so the first placement is at a random height and the screen starts filled.
 */
using Microsoft.Xna.Framework;
using SEngine;

namespace FendeMex.EvolutionState
{
    class BeamO:GameObject
    {

        /// <summary>
        /// Stretch applied to the one-pixel rect in DrawBeam: X is the width and Y is the height.
        /// </summary>
        Vector2 vScale;
        float Speed,AlphaCycleSpeed;
        public BeamO()
        {
            DrawRect = Game1.WHitePixelRect;

            DrawOrigin.X = 0.5f;

            SetUpBeam(true);
        }


        public void UpdateBeamO(float DeltaTime)
        {
            this.AlphaCycle(AlphaCycleSpeed, 1f, 0.3f);
            this.UpdateColours(DeltaTime);


            vLocation.Y += Speed * DeltaTime;

            // Recycles the beam instead of removing it, so the beam count never changes.
            if(vLocation.Y > Sengine.ReferenceScreenRes.Y)
            {
                SetUpBeam(false);
            }
        }


        public void SetUpBeam(bool SetRandomY)
        {
            SetAllColours(0.16470589f, 0.93333334f, 0.85882354f);

            // Random.Next excludes its upper bound, so the width is 30–89 times 0.1 (3.0–8.9) and
            // the height is 220–299.
            vScale = new Vector2(Game1.Rnd.Next(30, 90), Game1.Rnd.Next(220, 300));
            vScale.X *= 0.1f;

            Speed = 2000;
            //Different layers here... some general loose beams...

            int rnd = Game1.Rnd.Next(0, 30);

            float origscalereducer = 1f;

            // About a one-in-six branch (rnd 0–4 out of 0–29). Both sides shrink by rnd/30 for rnd
            // 0–9, at most 30%, and the speed stays at 2000.
            if(rnd<5)
            {
                rnd = Game1.Rnd.Next(0, 10);
                Vector2 chop = vScale * (rnd * 0.1f * 0.3333333f);
                vScale -= chop;


                origscalereducer *= (1f-(rnd * 0.1f * 0.33333333f));

            }
            else
            {
                // In the other branch, rnd 0–19 sets both the shrink and the speed. At rnd 0 the
                // size drops by a third and the speed is about 2000*0.1111 ≈ 222. At rnd 19 the
                // size is unchanged and the speed is about 2000*0.6667 ≈ 1333. Smaller beams
                // therefore fall slower.
                rnd = Game1.Rnd.Next(0, 20);

                Vector2 lessspeed = vScale * (0.33333f);

                

                lessspeed -= (vScale*0.33333f)*(((float)rnd)/19);

                vScale -= lessspeed;
               
                Speed *= 0.1111f + ((((float)rnd)/19) * 0.5555556f);

                // Keeps the beam at least one unit wide after shrinking.
                if (vScale.X < 1)
                    vScale.X = 1;
            }

            // X is random across 0–1023, and Y equals minus the height, so the beam starts just
            // above the top edge.
            vLocation = new Vector2(Game1.Rnd.Next(0, 1024), -vScale.Y);

            if(SetRandomY)
            {
                // Only the first placement picks a random Y between just above the top and the
                // screen bottom.
                vLocation.Y = Game1.Rnd.Next((int)vLocation.Y, (int)Sengine.ReferenceScreenRes.Y);
            }

            // 100–399 times 0.005 gives an alpha cycle speed from 0.5 to just under 2.
            AlphaCycleSpeed = Game1.Rnd.Next(100, 400);
            AlphaCycleSpeed *= 0.005f;
        }



        public void DrawBeam(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch)
        {
            Draw(pointspritebatch, AssetContainer.SpriteSheet, Vector2.Zero, vScale);
        }
    }
}
