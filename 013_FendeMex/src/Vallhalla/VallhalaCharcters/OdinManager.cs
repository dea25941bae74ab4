/*
 * Owns the teleport sparkle and Odin and chains their per-frame updates. Odin's SpeedUp doubles
 * the frame time, the teleport manager then multiplies it by 1.7, and the result drives Odin along
 * with the sparkle's hide signal.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Game.World.Data;

namespace FendeMex.Vallhalla.VallhalaCharcters
{
    class OdinManager
    {
        TeleportManager teleportmanager;
        public Odin odin;

        public OdinManager()
        {
            teleportmanager = new TeleportManager();
            // Odin's small figure starts at the sparkle's position.
            odin = new Odin(teleportmanager.teleportsparkle.vLocation);
        }

        public void UpdaterOdinManager(ref float DeltaTime, out bool StartLerpToTown, VallhallaTrophy vallhallaTrophy, Player player)
        {
            StartLerpToTown = false;
            
            // DeltaTime is passed by ref, so the caller sees the scaled value: 0.016 becomes 0.032
            // here and about 0.054 after the teleport manager.
            if (odin.SpeedUp)
            {
                DeltaTime = DeltaTime * 2f;
            }

            bool HideMiniOdin;

            teleportmanager.UpdateTeleportManager(ref StartLerpToTown, ref DeltaTime, out HideMiniOdin);

            odin.UpdateOdin(HideMiniOdin, DeltaTime, vallhallaTrophy, player);
        }

        public void TeleportAway()
        {
            odin.TeleportAway(); 
        }

        public void DrawOdinManager(SpriteBatch pointspritebatch)
        {
            odin.DrawOdin(pointspritebatch);
            teleportmanager.DrawTeleportManager(pointspritebatch);

           
        }
    }
}
