/*
 * Wraps the confetti effect with its own IsActive flag. Deactivation only starts the effect's
 * fade-out, so the manager keeps updating and drawing until the effect reports itself inactive,
 * and then stops both.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace FendeMex.Game.World.Weather
{
    class CNYConfettiManager
    {
        bool IsActive = false;
        CNYConfetti.CNYConfettiEffect cnyconfettieffect;

        public CNYConfettiManager()
        {
            cnyconfettieffect = new CNYConfetti.CNYConfettiEffect();
        }

        public void ActivateCNYConfetti()
        {
            IsActive = true;

            cnyconfettieffect.ActivateCNYConfettiEffect();
        }

        /// <summary>
        /// IsActive stays true here. The update clears it once the effect has faded out, so the
        /// fade-out is still drawn.
        /// </summary>
        public void DeactivateCNYConfetti()
        {
            cnyconfettieffect.DeactivateCNYConfettiEffect();
        }

        public void UpdateCNYConfettiManager(float DeltaTime)
        {
            if (IsActive)
            {
                cnyconfettieffect.UpdateCNYConfettiEffect(DeltaTime);

                if (!cnyconfettieffect.IsActive)
                {
                    IsActive = false;
                }
            }
        }

        public void DrawCNYConfettiManager(SpriteBatch pointspritebatch)
        {
            if (IsActive)
            {
                cnyconfettieffect.DrawCNYConfettiEffect(pointspritebatch);
            }
        }
    }
}
