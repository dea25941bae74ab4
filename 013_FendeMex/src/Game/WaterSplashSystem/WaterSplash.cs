/*
 * A one-shot splash animation taken from a fixed region of the second sprite sheet.
 * SetUpWaterSplash restarts it and marks it alive, each update advances the frame and marks it
 * dead once the frame reaches the frame count, and drawing is skipped while it is dead.
 * WaterSplashManagerWorld reuses the same instances by calling SetUpWaterSplash again.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Audio;
using FendeMex.TownMenu;

namespace FendeMex.Game.WaterSplashSystem
{
    class WaterSplash : SEngine.AnimatedGameObject
    {
        bool m_IsDead = false;

        public WaterSplash()
        {
           
        }

        public bool IsDead()
        {
            return m_IsDead;
        }

        public void SetUpWaterSplash()
        {
            m_IsDead = false;
            base.SetUpAnimation(new Rectangle( 899 ,95 ,24 , 13 ),5, false, 0.15f, 0.15f, Game1.Rnd, false );
            this.PlayOnlyOnce = true;

           

            this.SetDrawOriginToCentre();
        }

        public void UpdateWaterSplash( float deltaTime )
        {
            base.UpdateAnimation(deltaTime);

            // Once dead, the pool manager swaps this splash out of its active range on the same
            // update.
            if ( Frame >= base.GetMaxFrames())
            {
                m_IsDead = true;
            }
        }

        public void DrawWaterSplash(SpriteBatch pointspritebatch)
        {
            if (m_IsDead == false)
            {
                base.WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet2, true, false, true, true,
                    SceneData.PixelScale,0,0);
            }
        }
    }
}
