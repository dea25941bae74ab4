/*
 * Gives the weather switch a fog slot, with activate, deactivate, update and draw entry points
 * shaped like those of the other weather managers.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace FendeMex.Game.World.Weather.Fog
{
    class FogManager
    {


        public FogManager()
        {
        }

        public void ActivateFogManager()
        {
        }

        public void DeactivateFogManager()
        {
        }

        public void UpdateFogManager(float DeltaTime)
        {
        }


        public void DraeFogManager(SpriteBatch pointspritebatch)
        {
        }
    }
}
