/*
 * Declares an empty VikingArmy_Pixonas class; its only member is a constructor that does nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelCharacter;
using SEngine;


namespace FendeMex.VikingCharacters
{
    class VikingArmy_Pixonas
    {

        public VikingArmy_Pixonas()
        {

        }//public VikingArmy_Pixonas()
    }//class VikingArmy_Pixonas

}//namespace FendeMex.VikingCharacters 
