/*
 * Update and draw hooks for the pier's boat info box; PierUIManager builds it only when the
 * selected boat has more seats built than the player has units in base camp, then calls it each
 * frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using PixelCharacter;
using FendeMex.VikingCharacters.CharacterManager;
using SEngine;
using SEngine.Input;
using SEngine.Text;

namespace FendeMex.TownMenu.Pier.BoatInfoBox
{
    class BoatInfoBoxManager
    {


        public BoatInfoBoxManager()
        {

        }
        public void UpdateBoatInfoBoxManager(float DeltaTIme, Player player)
        {

        }
        public void DrawBoatInfoBoxManager(SpriteBatch pointspritebatch)
        {

        }
    }
}
