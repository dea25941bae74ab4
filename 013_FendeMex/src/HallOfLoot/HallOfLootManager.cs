/*
 * Offers a constructor taking a Player, plus per-frame update and draw methods. All three have
 * empty bodies, so calling any of them changes no state and draws nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using FendeMex.GenericUI;
using FendeMex.HallOfLoot.HallOfLoot;

namespace FendeMex.HallOfLoot
{
    class HallOfLootManager
    {
        public HallOfLootManager(Player player)
        {
        }
        public void UpdateHallOfLootManager(float DeltaTime)
        {
        }
        public void DrawHallOfLootManager(SpriteBatch pointspritebatch)
        {
        }
    }
}
