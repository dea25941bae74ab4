/*
 * Forwards the player-facing UI to a single distance display: the constructor builds it from the
 * player, and the per-frame update (elapsed time plus player) and draw calls pass straight through
 * to it.
 */
using FendeMex.Game.GameUI.Distance;

using SEngine;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.Game.GameUI
{
    class GameUIManager
    {
        DistanceDisplayManager distancedisplay;
        public GameUIManager(Player player)
        {
            distancedisplay = new DistanceDisplayManager(player);

        }

        public void UpdateGameUIManager(Player player,float DeltaTime)
        {
            distancedisplay.UpdateDistanceDisplayManager(DeltaTime, player);

        }

        public void DrawGameUIManager(SpriteBatch pointspritebatch)
        {
            distancedisplay.DrawDistanceDisplayManager(pointspritebatch);
        }

    }
}
