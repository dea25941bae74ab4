/*
 * A single pooled rising spark. The constructor picks one of three one-pixel-wide sprite slices at
 * random and leaves the particle inactive. TryToSpawnNewParticle activates it at y 0 with a random
 * x and speed. Each update moves it up, starts a fade-out once it is well above its base, and
 * deactivates it when its alpha reaches zero.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;

namespace FendeMex.TownMenu.ReturnFromRaid.HeroXPView.HeroGuy
{
    class heroParticle:GameObject
    {
        float Speed;
        public heroParticle(float ParentScale)
        {
          
            // Next(0, 3) yields 0, 1 or 2, so each slice (4, 5 or 10 pixels tall) has a
            // one-in-three chance.
            int P = Game1.Rnd.Next(0, 3);
            switch(P)
            {
                case 0:
                   
                    DrawRect = new Rectangle(217, 4, 1, 4);
                    break;
                case 1:
                    
                    DrawRect = new Rectangle(219, 4, 1, 5);
                    break;
                default:
                  
                    DrawRect = new Rectangle(221, 4, 1, 10);
                    break;
            }
           
            SetDrawOriginToCentre();
            scale = ParentScale;
            bActive = false;
        }
        /// <summary>
        /// Returns false and changes nothing when the particle is already active; the pool relies
        /// on this to find a free slot.
        /// </summary>
        public bool TryToSpawnNewParticle()
        {
            bool R = false;
            if(bActive==false)
            {
                bActive = true;
                vLocation.Y = 0;
                // The x spread scales with scale: scale 2 gives Next(-32, 32), an integer from -32
                // to 31. Speed is 100 to 199 units per second.
                vLocation.X = Game1.Rnd.Next((int)(16f*-scale), (int)(16f * scale));
                Speed = Game1.Rnd.Next(100, 200);
                this.SetAlpha(false, 0.5f, 0.0f, 1f);
                R = true;
            }
            return R;
        }
        public void UpdateheroParticle(float DeltaTime)
        {
            if(bActive==true)
            {
                vLocation.Y -= Speed*DeltaTime;
                // The fade starts once the particle climbs above HeroGap minus 100. The
                // fTargetAlpha check skips SetAlpha once the target is already zero.
                if(vLocation.Y< -(HeroXPPortraitManager.HeroGap-100))
                {
                    if (fTargetAlpha != 0) this.SetAlpha(true, 0.4f, 1f, 0f);
                }
                this.UpdateColours(DeltaTime);
                // Deactivation waits for alpha to equal exactly 0, which frees the slot for reuse.
                if(fAlpha==0)
                {
                    bActive = false;

                }


            }
        }
        public void DrawheroParticle(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            if(bActive==true)
            {
                Draw(pointspritebatch, AssetContainer.UISheetTwo, Offset);
            }
        }
    }
}
