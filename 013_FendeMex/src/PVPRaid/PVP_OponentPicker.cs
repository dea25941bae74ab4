/*
 * Each update forces the caller's state to ShowingBattleSetUp through the ref parameter and
 * reports neither completion nor cancellation; drawing does nothing.
 */
using System;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.PVPRaid
{
    class PVP_OponentPicker
    {
        public PVP_OponentPicker()
        {

        }

        public Boolean UpdatePVP_OponentPicker(out Boolean PlayerCancelledPickingOpponent, ref PVPGameState pvpgamestate)
        {
            Boolean DoneWithCurrentScreen = false;

            PlayerCancelledPickingOpponent = false;

            pvpgamestate = PVPGameState.ShowingBattleSetUp;

            return DoneWithCurrentScreen;
        }

        public void DrawPVP_OponentPicker(SpriteBatch pointsritebatch)
        {

        }

    }
}
