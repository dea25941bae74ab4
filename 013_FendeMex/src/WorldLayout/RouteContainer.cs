/*
 * Builds the ordered town list for a chosen route: the constructor picks a block of 25 consecutive
 * TownName values based on the route and stores them in a public array.
 */
using FendeMex.Game.World.Data;
using FendeMex.TownMenu;
using RoutePicker = FendeMex.TownMenu.RoutePicker;

namespace FendeMex.WorldLayout
{
    class RouteContainer
    {
        /// <summary>
        /// Stays null when the route matches none of the three cases.
        /// </summary>
        public TownName[] townsforthisroute;
        public RouteContainer(RoutePicker.Route route)
        {
            switch (route) { 
                case FendeMex.TownMenu.RoutePicker.Route.SinglePlayerGame:
            {
                townsforthisroute=new TownName[25];
                for (int i=0;i<25;++i)
                {
                    townsforthisroute [i] = (TownName)i;
                }
                    break;
                }
                case RoutePicker.Route.DailyCI:
                    {
                        townsforthisroute = new TownName[25];
                        for (int i = 0; i < 25; ++i)
                        {
                            // With an offset of 25, index 0 gives TownName value 25 and index 24
                            // gives 49, the block right after the single-player one.
                            townsforthisroute[i] = (TownName)(i+25);
                        }
                        break;
                    }
                case RoutePicker.Route.Mission02:
                    {
                        townsforthisroute = new TownName[25];
                        for (int i = 0; i < 25; ++i)
                        {
                            // An offset of 50 gives values 50 through 74.
                            townsforthisroute[i] = (TownName)(i + 50);
                        }
                        break;
                    }
            }
        }
    }
}
