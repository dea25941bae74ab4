/*
 * Gives the summary screen buttons a constructor plus update and draw entry points, but all three
 * have empty bodies, so calling them changes and draws nothing.
 */
using SEngine.Localization;
using Microsoft.Xna.Framework;
using FendeMex.GenericUI;
using SEngine;
using FendeMex.TownMenu.RoutePicker;

using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.TownMenu.MapViewer.Waves.Icons.SummaryScreen
{
    class SummaryButtons
    {



        public SummaryButtons()
        {


        }

        public void UpdateSummaryButtons(float DeltaTime, Player player)
        {

           
        }

        public void DrawSummaryButtons(SpriteBatch pointspritebatch)
        {
            

        }
    }
}
