/*
 * Builds a list of statue pieces from the player's best wave and draws them at most once per
 * update. The static RebuildStatueNow flag is shared by every instance, so setting it from
 * anywhere makes the next update rebuild the list.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;
using FendeMex.TownMenu.CampFire.CampFireStatue;

namespace FendeMex.TownMenu.CampFire
{
    class CampFireStatueManager
    {
        internal static bool RebuildStatueNow;
        List<CampFireStatue.StatuePiece> statuebits;
        private bool WillDraw;

        public CampFireStatueManager(Player player)
        {
            if (statuebits == null || RebuildStatueNow == true)
            {
                DoNew(player);
            }
        }

        void DoNew(Player player)
        {
            RebuildStatueNow = false;
            statuebits = new List<CampFireStatue.StatuePiece>();


            // Adds one piece per wave reached, capped at 13 pieces with indices 0 to 12; for
            // example a best wave of 20 gives 13 pieces and a best wave of 5 gives 5.
            for (int i = 0; i < player.stats.HighestWaveEverReached; i++)
            {
                if (i < 13)
                {
                    StatuePiece st = new StatuePiece(i);

                    statuebits.Add(st);
                }

            }


        }


        public void UpdateCampFireStatueManager(Player player)
        {
            if (RebuildStatueNow == true)
            {
                DoNew(player);
                RebuildStatueNow = false;
            }

            WillDraw = true;
        }

        public void DrawCampFireStatueManager(SpriteBatch pointspritebatch)
        {
            // Draws only after an update has set the flag, then clears it.
            if (WillDraw == true)
            {
                for (int i = 0; i < statuebits.Count; i++)
                {
                    statuebits[i].DrawStatuePiece(pointspritebatch);
                }
                WillDraw = false;
            }

        }
    }
}
