/*
 * Wraps the snow effect with its own IsActive flag. It keeps updating and drawing the effect until
 * the effect reports itself inactive after a deactivation's fade-out.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace FendeMex.Game.World.Weather.Snow
{
    class SnowManager
    {
        bool IsActive = false;
        SnowEffect snoweffect;

        public SnowManager()
        {
            snoweffect = new SnowEffect();
        }

        public void ActivateSnow()
        {
            IsActive = true;

            snoweffect.ActivateSnowEffect();
        }

        /// <summary>
        /// This leaves IsActive set. The update clears it once the effect has shut off, so the
        /// fade-out is still drawn.
        /// </summary>
        public void DeactivateSnow()
        {
            snoweffect.DeactivateSnowEffect();
        }

        public void UpdateSnowManager(float DeltaTime)
        {
            if (IsActive)
            {
                snoweffect.UpdateSnowEffect(DeltaTime);

                if (!snoweffect.IsActive)
                {
                    IsActive = false;
                }
            }
        }

        public void DrawSnowManager(SpriteBatch pointspritebatch)
        {
            if (IsActive)
            {
                snoweffect.DrawSnowEffect(pointspritebatch);
            }
        }
    }
}
