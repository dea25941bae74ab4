/*
 * Constructing this object switches the global game state to the Valhalla cheat state; its update
 * and draw methods take their arguments and do nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace FendeMex.Vallhalla.Cheat
{
    class ValhallaCheatManager
    {


        public ValhallaCheatManager(Player player)
        {
            Game1.gamestate = GameState.Valhalla_Cheat;
        }



        public void UpdayteValhallaCheatManager(Player player) 
        {
            
        
        }


        public void DrawValhallaCheatManager(SpriteBatch pointspritebatch)
        {

        
        
        }
    }
}
