/*
 * Offers update and draw methods for a message display and player that perform no work.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.MessageDisplaySystem
{
    class GhsoError
    {
        public void UpdateUpdateTheGame(messageDisplayCharacter messagedisplayguy, Player player)
        {
        }
        public void DrawUpdateTheGame()
        {
        }
    }
}
