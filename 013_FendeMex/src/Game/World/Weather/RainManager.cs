/*
 * Combines the rain tiles with a full-screen colour layer issued before them. Activation and
 * deactivation drive the layer and the effect together. The manager stays active until the effect
 * has shut off and the layer's alpha is zero, so whichever fade ends last decides when drawing
 * stops.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace FendeMex.Game.World.Weather
{
    class RainManager
    {
        bool IsActive = false;
        SEngine.GameObject FullScreenRainDarkenner;

        RainEffect raineffect;

        public RainManager()
        {
            raineffect = new RainEffect();


            FullScreenRainDarkenner = new SEngine.GameObject();

            // The layer is coloured 0, 0.2, 0.1 on the white pixel rect and starts transparent.
            // Activation passes 0.3 to its SetAlpha.
            FullScreenRainDarkenner.SetAllColours(0.0f, 0.2f, 0.1f);
            FullScreenRainDarkenner.DrawRect = Game1.WHitePixelRect;
            FullScreenRainDarkenner.SetAlpha(0);
        }

        public void ActivateRain()
        {
            FullScreenRainDarkenner.SetAlpha(true, 1, 0, 0.3f);
            IsActive = true;

            raineffect.ActivateRainEffect();
        }

        public void DeactivateRain()
        {
            FullScreenRainDarkenner.SetAlpha(true, 1, 0, 0);
            raineffect.DeactivateRainEffect();
        }


        public void UpdateRainManager(float DeltaTime)
        {
            if (IsActive)
            {
                FullScreenRainDarkenner.UpdateColours(DeltaTime);
                raineffect.UpdateRainEffect(DeltaTime);

                if (raineffect.IsActive == false && FullScreenRainDarkenner.fAlpha == 0) 
                {
                    IsActive = false;
                }
            }
        }


        public void DrawRainManager(SpriteBatch pointspritebatch)
        {
            if (IsActive)
            {
                // This is issued before the rain tiles, with ReferenceScreenRes passed to Draw
                // along with the zero position.
                FullScreenRainDarkenner.Draw(pointspritebatch, AssetContainer.SpriteSheet, Vector2.Zero, SEngine.Sengine.ReferenceScreenRes);
                raineffect.DrawRainEffect(pointspritebatch);
            }
        }

    }
}
