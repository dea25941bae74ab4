/*
 * A GameObject type with no state; the constructor ignores Index.
 */
using System;
using SEngine;

namespace FendeMex.TownMenu.MapViewer.Waves.Icons.SummaryScreen.Generic
{
    class RFPip : GameObject
    {
        public RFPip(int Index)
        {

        }
    }
}
