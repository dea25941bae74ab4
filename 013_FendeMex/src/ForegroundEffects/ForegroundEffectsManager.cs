/*
 * Forwards the per-frame Update and Draw to the ExplodingCoinsManager singleton and keeps no state
 * of its own. GetInstance creates the singleton but does not initialise it, so nothing updates or
 * draws until Init has been called.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.ExplodingFrontParticles;

namespace FendeMex.ForegroundEffects
{
    class ForegroundEffectsManager
    {

        public ForegroundEffectsManager()
        {
     
        }


        public void Update(float DeltaTime)
        {
            ExplodingCoinsManager.GetInstance().Update(DeltaTime);
      
        }

        public void Draw(SpriteBatch pointspritebatch)
        {

            ExplodingCoinsManager.GetInstance().Draw(pointspritebatch);
           
        }
    }
}
