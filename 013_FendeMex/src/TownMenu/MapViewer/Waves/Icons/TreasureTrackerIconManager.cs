/*
 * Declares a manager type with only an empty constructor, so creating one has no effect.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.TownMenu.MapViewer.Waves.Icons.TargetIcon;

namespace FendeMex.TownMenu.MapViewer.Waves.Icons
{
    class TreasureTrackerIconManager
    {

        

        public TreasureTrackerIconManager ()
        {
            
        }
    }
}
