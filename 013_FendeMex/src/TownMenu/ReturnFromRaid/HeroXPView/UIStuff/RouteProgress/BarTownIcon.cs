/*
 * Declares a class with no fields and a constructor that does nothing.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;

namespace FendeMex.TownMenu.ReturnFromRaid.HeroXPView.UIStuff.RouteProgress
{
    class BarTownIcon
    {
        public BarTownIcon()
        {

        }
    }
}
