/*
 * Holds the static world layout for a raid: the table of towns along the route, the route
 * containers, and which background layer types are active at the current world position.
 * CreateTowns must run before the town and route lookups, and InitializeNewWorld must run before
 * UpdateWorldState. InitializeNewWorld loads one BackgroundDataHandler per background layer,
 * taking data from the current event on the world boss route or from per-wave route data
 * otherwise. UpdateWorldState then gives the world origin's X position to each handler and copies
 * any changed value into the matching CurrentlyActive field, which classes such as
 * ClosestIslandManager read.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using Localization = SEngine.Localization;




using FendeMex.TownMenu.RoutePicker;
using FendeMex.Game.World.Data;
using FendeMex.Events.CurrentEvent;
using FendeMex.TownMenu.World;
using FendeMex.Game.World.Weather;
using FendeMex.WorldLayout;
using FendeMex.WorldLayout.BackgroundData;
using FendeMex.BeachBattle.EnvironmentData;
using FendeMex.BeachBattle.BattleSimulator;



namespace FendeMex.Game.World.Data
{
	/// <summary>
	/// A named point along the route; Location is in raw units and is scaled by
	/// WaveWrapManager.DistanceMultiplierBetweenWaves when read through GetTownLocation.
	/// </summary>
	class Town
	{
        public string TownName;
		public int Location;
        
		public Town(string _Name, int _Location)
		{
			this.Location = _Location;
            TownName = _Name;
        }
    }

    class TownArmy
    {
        /// <summary>
        /// The switch has only a default case, so every town name gets a new, unchanged Army.
        /// </summary>
        internal static Army GetTownArmy(TownName townname)
        {
            Army ta = new Army();

            switch(townname)
            {
                default:
                    break;
            }
            
        return ta;
        }
    }

    class WorldLayoutData
    {
        private static Town[] towns;
        internal static RouteContainer[] routecontainers;

        /// <summary>
        /// Indexes the containers by the route's integer value; CreateTowns fills only indices 0 to
        /// 2.
        /// </summary>
        internal static int GetNumberOfTownsInThisRoute(Route route)
        {
            return routecontainers[(int)route].townsforthisroute.Length;
        }
        internal static int GetTownLocation(int TownIndex)
        {
            // For an in-range index, the town's raw location is scaled and cast to int, dropping
            // any fraction.
            if (TownIndex < towns.Length && TownIndex > -1)
            {
                //we can get the town
                return (int)(towns[TownIndex].Location * WaveWrapManager.DistanceMultiplierBetweenWaves);
            }
            else
            {
                // Out-of-range indices are clamped: any negative index reads the first town (4500)
                // and any index past the end reads the last (250000), both then scaled the same
                // way as an in-range index.
                if (TownIndex < 0)
                {
                    TownIndex = 0;
                }
                else
                {
                    TownIndex = towns.Length-1;
                }
                return (int)(towns[TownIndex].Location * WaveWrapManager.DistanceMultiplierBetweenWaves);
            }
            
        }
        /// <summary>
        /// Unlike GetTownLocation, this does not clamp, so an index outside the array throws
        /// IndexOutOfRangeException.
        /// </summary>
        internal static string GetTownName(int TownIndex)
        {
            return towns[TownIndex].TownName;
        }
        internal static int GetTownArrayLength()
        {
            return towns.Length;
        }
        internal static string GetRouteName(int Route)
        {
            // This first text is always replaced by the switch; routes 0 to 3 use localized names
            // and any other value gets the fixed English string.
            string returnstring = Localization.Localization.GetText(2674);
            switch (Route)
            {
                case 0:
                    returnstring = Localization.Localization.GetText(2675);
                    break;
                case 1:
                    returnstring = Localization.Localization.GetText(2676);
                    break;

                case 2:
                    returnstring = Localization.Localization.GetText(2677);
                    break;

                case 3:
                    returnstring = Localization.Localization.GetText(2678);
                    break;
                default:
                    returnstring = "Outlands";
                    break;
            }
            return returnstring;
        }


        /// <summary>
        /// Builds the route containers and the town table; the lookups above read these arrays and
        /// fail with a null reference if this has not run.
        /// </summary>
        internal static void CreateTowns()
        {
            // One container per route value 0, 1 and 2.
            routecontainers = new RouteContainer[3];
            for (int i = 0; i < routecontainers.Length; i++)
            {
                routecontainers[i] = new RouteContainer((Route)i);
            }

            // Fifty towns in two runs of 25. The second run starts again at 4500, so locations
            // only increase within each run, and that run holds 219000 twice.
            towns = new Town[]
            { new Town(Localization.Localization.GetText(2679), 4500),//1 fake
                new Town(Localization.Localization.GetText(2680), 10000),//1 real
                new Town(Localization.Localization.GetText(2681), 16000),//2
                new Town(Localization.Localization.GetText(2682), 23000),//3
                new Town(Localization.Localization.GetText(2683), 32000), //4
                new Town(Localization.Localization.GetText(2684), 43000), //5
                new Town(Localization.Localization.GetText(2685), 53000), //6
                new Town(Localization.Localization.GetText(2686), 63000), //7
                 new Town(Localization.Localization.GetText(2687), 73000), //8
                 new Town(Localization.Localization.GetText(2688), 83000), //9
                  new Town(Localization.Localization.GetText(2689), 93000),//10
                 new Town(Localization.Localization.GetText(2690), 103000),
                  new Town(Localization.Localization.GetText(2691), 114000),
                new Town(Localization.Localization.GetText(2692), 125000),
                new Town(Localization.Localization.GetText(2693), 136000),
                new Town(Localization.Localization.GetText(2694), 147000),
                new Town(Localization.Localization.GetText(2695), 158000),
                new Town(Localization.Localization.GetText(2696), 170000),
                new Town(Localization.Localization.GetText(2697), 182000),
                new Town(Localization.Localization.GetText(2698), 194000),
                new Town(Localization.Localization.GetText(2699), 206000),
                new Town(Localization.Localization.GetText(2700), 219000),
                new Town(Localization.Localization.GetText(2701), 232000),
                new Town(Localization.Localization.GetText(2702), 250000),
                new Town(Localization.Localization.GetText(2703), 280000),

                new Town(Localization.Localization.GetText(2704), 4500),//1 fake
                new Town(Localization.Localization.GetText(2705), 10000),//1 real
                new Town(Localization.Localization.GetText(2706), 20000),//2
                new Town(Localization.Localization.GetText(2707), 30000),//3
                new Town(Localization.Localization.GetText(2708), 40000), //4
                new Town(Localization.Localization.GetText(2709), 50000), //5
                new Town(Localization.Localization.GetText(2710), 60000), //6
                new Town(Localization.Localization.GetText(2711), 70000), //7
                 new Town(Localization.Localization.GetText(2712), 80000), //8
                 new Town(Localization.Localization.GetText(2713), 90000), //9
                  new Town(Localization.Localization.GetText(2714), 100000),//10
                 new Town(Localization.Localization.GetText(2715), 110000),
                  new Town(Localization.Localization.GetText(2716), 120000),
                new Town(Localization.Localization.GetText(2717), 130000),
                new Town(Localization.Localization.GetText(2718), 140000),
                new Town(Localization.Localization.GetText(2719), 150000),
                new Town(Localization.Localization.GetText(2720), 160000),
                new Town(Localization.Localization.GetText(2721), 170000),
                new Town(Localization.Localization.GetText(2722), 182000),
                new Town(Localization.Localization.GetText(2723), 194000), //19
                new Town(Localization.Localization.GetText(2724), 206000),
                new Town(Localization.Localization.GetText(2725), 219000),
                new Town(Localization.Localization.GetText(2726), 219000),
                new Town(Localization.Localization.GetText(2727), 232000),
                new Town(Localization.Localization.GetText(2728), 250000)
            };

        }

        internal static void InitializeNewWorld(ref EventHolder eventholder)
        {
            // The nine handlers are created once, on the first call, and reused by later worlds;
            // only the first handler is checked.
            if (DistantMountainTypeDataHandler == null)
            {
                DistantMountainTypeDataHandler = new BackgroundDataHandler();
                DistantFrontMountainTypeDataHandler = new BackgroundDataHandler();
                TreeLineTypeDataHandler = new BackgroundDataHandler();
                ClosestIslandTypeDataHandler = new BackgroundDataHandler();
                VillageLineTypeDataHandler = new BackgroundDataHandler();
                GameCloudTypeDataHandler = new BackgroundDataHandler();
                GameOceanTypeDatHandler = new BackgroundDataHandler();
                GameSkyTypeDatHandler = new BackgroundDataHandler();
                WeatherTypeDataHandler = new BackgroundDataHandler();
            }


            // On the world boss route the current event is set up into eventholder, passed by
            // reference, and every layer takes its data from that event's environment.
            if (RouteSelectionManager.currentlyselectedRoute == Route.WorldBoss)
            {
                CurrentEventStaticHolder.SetUpEvent(ref eventholder);

                DistantMountainTypeDataHandler.InitializeBackgroundDataHandler(eventholder.eventenvironment.GetBackgroundRouteData());
                TreeLineTypeDataHandler.InitializeBackgroundDataHandler(eventholder.eventenvironment.GetTreelineData());
                ClosestIslandTypeDataHandler.InitializeBackgroundDataHandler(eventholder.eventenvironment.GetClosestIslandTypeData());
                VillageLineTypeDataHandler.InitializeBackgroundDataHandler(eventholder.eventenvironment.GetVillageLineTypeTypeData());
                GameCloudTypeDataHandler.InitializeBackgroundDataHandler(eventholder.eventenvironment.GetEvent_CloudtypetypeData());
                GameOceanTypeDatHandler.InitializeBackgroundDataHandler(eventholder.eventenvironment.GetEvent_OceanTypeData());
                GameSkyTypeDatHandler.InitializeBackgroundDataHandler(eventholder.eventenvironment.GetEvent_SkytypeData());
                WeatherTypeDataHandler.InitializeBackgroundDataHandler(eventholder.eventenvironment.GetEvent_WeatherTypeData());
            
            }
            else
            {
                // Otherwise each layer takes route data for the current wave; the ocean data is
                // the only one that takes no wave.
                DistantMountainTypeDataHandler.InitializeBackgroundDataHandler(BackgroundDistantMountainTypeData.GetRouteData(WaveWrapManager.CurrentWave));
                TreeLineTypeDataHandler.InitializeBackgroundDataHandler(BackgroundTypeData.GetRouteData(WaveWrapManager.CurrentWave));
                ClosestIslandTypeDataHandler.InitializeBackgroundDataHandler(BackgroundClosestIslandTypeData.GetRouteData(WaveWrapManager.CurrentWave));
                VillageLineTypeDataHandler.InitializeBackgroundDataHandler(BackgroundVillageLineTypeType.GetRouteData(WaveWrapManager.CurrentWave));
                GameCloudTypeDataHandler.InitializeBackgroundDataHandler(BackgroundGameCloudTypeData.GetRouteData(WaveWrapManager.CurrentWave));
                GameOceanTypeDatHandler.InitializeBackgroundDataHandler(BackGroundOceanData.GetRouteData());
                GameSkyTypeDatHandler.InitializeBackgroundDataHandler(BackgroundGameSkyTypeData.GetRouteData(WaveWrapManager.CurrentWave));
                WeatherTypeDataHandler.InitializeBackgroundDataHandler(BackgroundWeatherData.GetRouteData(WaveWrapManager.CurrentWave));
            }

           
        }



       

        internal static void UpdateWorldState()
        {
            // Every handler is stepped with the same world X position in one pass.
            float positionoforigin = SEngine.Sengine.WorldOriginandScale.X;


            int update = GameOceanTypeDatHandler.UpdateBackgroundDataHandler(positionoforigin);
            // A return of -1 means no change for that layer; any other value is the new layer type
            // as its enum's integer value.
            if (update != -1)
            {
                CurrentlyActive_OceanType = (Ocean.OceanType)update;
            }
            update = GameSkyTypeDatHandler.UpdateBackgroundDataHandler(positionoforigin);
            if (update != -1)
            {
                CurrentlyActtive_Skytype = (GameSkyType)update;
            }


            update = GameCloudTypeDataHandler.UpdateBackgroundDataHandler(positionoforigin);
            if (update != -1)
            {
                CurrentlyActive_Cloudtype = (GameCloudType)update;
            }


            update = TreeLineTypeDataHandler.UpdateBackgroundDataHandler(positionoforigin);
            if (update != -1)
            {
                CurrentlyActive_TreeLinetype = (TreeLineType)update;
            }

            update = DistantMountainTypeDataHandler.UpdateBackgroundDataHandler(positionoforigin);
            if (update != -1)
            {
                CurrentlyActive_DistantMountainType = (DistantMountainType)update;
            }

            update = ClosestIslandTypeDataHandler.UpdateBackgroundDataHandler(positionoforigin);
            if (update != -1)
            {
                CurrentlyActive_ClosestIslandType = (ClosestIslandType)update;
            }

            update = VillageLineTypeDataHandler.UpdateBackgroundDataHandler(positionoforigin);
            if (update != -1)
            {
                CurrentlyActive_VillageLineType = (VillageLineType)update;
            }


            update = WeatherTypeDataHandler.UpdateBackgroundDataHandler(positionoforigin);
            if (update != -1)
            {
                CurrentlyActiveWeatherType = (WEATHERTYPE)update;
            }

        }


        internal static TownName getNextTownName(TownName currentowname, Route CurrentRoute)
        {
            
            // The route argument is set to SinglePlayerGame before the switch, so that branch runs
            // whatever route is passed.
            CurrentRoute = Route.SinglePlayerGame;
            switch (CurrentRoute)
            {
                case Route.SinglePlayerGame:
                    // None starts at England1; any other name steps to the next enum value, so the
                    // declared order of TownName decides which town comes next.
                    if (currentowname == TownName.None)
                    {
                        currentowname = TownName.England1;
                    }
                    else
                    {
                        currentowname = currentowname + 1;
                    }
                    break;
                    
            }

            return currentowname;
        }





        internal static int EnglandEnd = 300000;



        /// <summary>
        /// Current type for each background layer, each paired with the handler that updates it;
        /// within this class these are written only by UpdateWorldState.
        /// </summary>
        internal static DistantMountainType CurrentlyActive_DistantMountainType;
        private static BackgroundDataHandler DistantMountainTypeDataHandler;
        private static BackgroundDataHandler DistantFrontMountainTypeDataHandler;


        internal static TreeLineType CurrentlyActive_TreeLinetype;
        private static BackgroundDataHandler TreeLineTypeDataHandler;



        internal static ClosestIslandType CurrentlyActive_ClosestIslandType;
        private static BackgroundDataHandler ClosestIslandTypeDataHandler;


        internal static VillageLineType CurrentlyActive_VillageLineType;
        private static BackgroundDataHandler VillageLineTypeDataHandler;



        internal static GameCloudType CurrentlyActive_Cloudtype;
        private static BackgroundDataHandler GameCloudTypeDataHandler;

        internal static GameSkyType CurrentlyActtive_Skytype;
        private static BackgroundDataHandler GameSkyTypeDatHandler;

        internal static Ocean.OceanType CurrentlyActive_OceanType;
        private static BackgroundDataHandler GameOceanTypeDatHandler;

        internal static WEATHERTYPE CurrentlyActiveWeatherType;
        private static BackgroundDataHandler WeatherTypeDataHandler;

        
    }
}
