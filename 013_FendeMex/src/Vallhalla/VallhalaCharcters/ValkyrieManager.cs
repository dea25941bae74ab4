/*
 * Creates the two valkyries and turns their one-update drop signals into manager flags: index 0
 * dropping sets DropRelicNow, and index 1 sets DropVikingNow. The valkyries run at twice the frame
 * time. ValkyriesHaveFlownOff becomes true once more than 1 unit of time has passed since the
 * latest drop, and the -10000 start keeps it false until the first drop.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.Vallhalla.VallhalaCharcters
{
    class ValkyrieManager
    {
        public List<Valkyrie> Valkyries;

        float Timer;

        public bool AreCarryingViking;

        public bool DropVikingNow;
        public bool DropRelicNow;

        public bool ValkyriesHaveFlownOff;

        public ValkyrieManager()
        {
            Timer = -10000f;

            Valkyries = new List<Valkyrie>();

            for (int q = 0; q < 2; q++)
            {
                Valkyrie vlk = new Valkyrie(q);
                Valkyries.Add(vlk);
            }

            AreCarryingViking = true;

            ValkyriesHaveFlownOff = false;
        }

        public void UpdateValkyrieManager(float DeltaTime, bool StartLerpToTown, Player player)
        {
            for (int q = 0; q < Valkyries.Count; q++)
            {
                // Valkyrie indexes 0 and 1 are read directly below, so the list must keep both
                // entries.
                Valkyries[q].UpdateValkyrie(DeltaTime * 2f, StartLerpToTown);
            }

            // These are reset each update, so each flag is true for one update, matching DropNow.
            DropVikingNow = false;
            DropRelicNow = false;
            if (Valkyries[0].DropNow)
            {
                DropRelicNow = true;

                Timer = 0;
            }

            if (Valkyries[1].DropNow)
            {
                DropVikingNow = true;

                // Either drop restarts the timer, so the later of the two drops decides when
                // flown-off is reported.
                Timer = 0;
            }

            Timer += DeltaTime;

            if (Timer > 1f)
            {
                // This latches; nothing here resets it.
                ValkyriesHaveFlownOff = true;
            }
        }

        public void DrawValkyrieManager(SpriteBatch pointspritebatch)
        {
            for (int q = 0; q < Valkyries.Count; q++)
            {
                Valkyries[q].DrawValkyrie(pointspritebatch);
            }
        }
    }
}
