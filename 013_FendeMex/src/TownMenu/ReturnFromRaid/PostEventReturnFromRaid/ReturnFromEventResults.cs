/*
 * Holds no state, and its constructor does nothing.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.TownMenu.MapViewer;
using FendeMex.TownMenu.RoutePicker;
#endregion


namespace FendeMex.TownMenu.ReturnFromRaid.PostEventReturnFromRaid
{
    class ReturnFromEventResults
    {
        public ReturnFromEventResults()
        {            
        }
    }
}//EOF
