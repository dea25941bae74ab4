/*
 * Holds no state. Its update always returns false, and its draw takes no arguments and does
 * nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace FendeMex.TownMenu.ReturnFromRaid.newSeatOrBoatAffordable
{
    class NewSeatOrBoatAvailableManager
    {
        public NewSeatOrBoatAvailableManager()
        {           
        }

        public bool UpdatenewSeatOrBoatAvailableManager()
        {           
            return false;
        }

        public void DrawnewSeatOrBoatAvailableManager()
        {
         
        }
    }
}
