/*
 * Groups the tunnel background and the vortex effect, updates the vortex, and draws the background
 * first so the vortex appears over it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.Adverrtising.TunelWorld.Vortex;

namespace FendeMex.Adverrtising.TunelWorld
{
    class TunnelWorldManager
    {
        TunnelOfTimeBG tunneloftime;
        VortextManager vortexmanager;

        public TunnelWorldManager()
        {
            tunneloftime = new TunnelOfTimeBG();
            // This position is the vortex centre in reference-screen coordinates.
            vortexmanager = new VortextManager(new Vector2(512f, 350));
        }

        public void UpdateTunnelWorldManager(float DeltaTime)
        {
            vortexmanager.UpdateVortextManager(DeltaTime);
        }

        public void DarwTunnelWorldManager(SpriteBatch pointspritebatch)
        {
            // The draw order matters: the background must come first or it would cover the vortex.
            tunneloftime.DrawTunnelOfTimeBG(pointspritebatch);
            vortexmanager.DrawVortextManager(pointspritebatch);
        }

    }
}
