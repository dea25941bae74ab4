/*
 * Starts the teleport sparkle after a short delay and turns its events into flags for OdinManager.
 * StartLerpToTown is set when the sparkle finishes, and HideMiniOdin on the update it starts
 * shrinking. The manager also multiplies the shared frame time by 1.7 through the ref parameter,
 * and Odin receives that scaled value.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SEngine;

using FendeMex.Game.World.Data;

namespace FendeMex.Vallhalla.VallhalaCharcters
{
    class TeleportManager
    {
        public TeleportSparkle teleportsparkle;

        float Timer;

        public TeleportManager()
        {
            teleportsparkle = new TeleportSparkle(3f);
            // The height grows with ScreenRatioUpwardsMultiplier.Y; with a multiplier of 1 the
            // sparkle sits at y = -778.
            teleportsparkle.vLocation = new Vector2( 160f, -(200 + (578 * Sengine.ScreenRatioUpwardsMultiplier.Y)));
        }

        public void UpdateTeleportManager(ref bool StartLerpToTown, ref float DeltaTime, out bool HideMiniOdin)
        {
            DeltaTime = DeltaTime * 1.7f;

            HideMiniOdin = false;

            // Timer counts scaled time, so the 0.5 delay is about 0.29 of the time that came in.
            Timer += DeltaTime;
            if (Timer > 0.5f)
            {
                if (teleportsparkle.UpdateTeleportSparkle(DeltaTime))
                {
                    // The flag is only ever set to true here; OdinManager clears it before each
                    // call.
                    StartLerpToTown = true;
                }

                if (teleportsparkle.SparkleChangedDirection)
                {
                    HideMiniOdin = true;
                }
            }
        }

        public void DrawTeleportManager(SpriteBatch pointspritebatch)
        {
            teleportsparkle.DrawTeleportSparkle(pointspritebatch);
        }
    }
}
