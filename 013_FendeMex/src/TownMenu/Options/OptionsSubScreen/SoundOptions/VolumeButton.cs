/*
 * Declares an empty class whose constructor does nothing and which holds no state.
 */
using SEngine;

using Microsoft.Xna.Framework;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.SoundOptions
{
    class VolumeButton
    {
        
        
        public VolumeButton()
        {
           
        }
    }
}
