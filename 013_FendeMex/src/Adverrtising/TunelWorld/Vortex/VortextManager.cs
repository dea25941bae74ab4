/*
 * Places a core system and a ring manager at one fixed position, updating both each frame and
 * drawing the rings before the core.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.Adverrtising.TunelWorld.Vortex
{
    class VortextManager
    {
        CoreSystem coresystem;
        Vector2 Position;
        RingManager ringmaster;

        public VortextManager(Vector2 Location)
        {
            coresystem = new CoreSystem();
            Position = Location;

            ringmaster = new RingManager();
        }

        public void UpdateVortextManager(float DeltaTime)
        {
            coresystem.UpdateCoreSystem(DeltaTime);
            ringmaster.UpdateRingManager(DeltaTime);
        }

        public void DrawVortextManager(SpriteBatch pointspritebatch)
        {
            // Rings are submitted first, so the core sprites come after them in the batch.
            ringmaster.DrawRingManager(pointspritebatch, Position);
            coresystem.DrawCoreSystem(pointspritebatch, Position);
        }
    }
}
