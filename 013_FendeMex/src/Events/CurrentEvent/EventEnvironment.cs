/*
 * Describes how an event's world looks, using four Vector3 tints plus one enum choice each for
 * distant mountains, tree line, closest island, village line, sky, clouds, ocean and weather.
 * SetUp copies every argument straight into the matching public field without validation. Until
 * SetUp runs, or the fields are assigned directly, each enum holds its default value. The
 * Get...Data methods then hand those choices out one at a time. Each wraps a single enum, cast to
 * int, in a one-element BackgroundTypePair array whose second value is always 0.
 */
using Microsoft.Xna.Framework;
using FendeMex.WorldLayout;

namespace FendeMex.Events.CurrentEvent
{
    class EventEnvironment
    {


        /// <summary>
        /// All four tints are normally given together through SetUp; OfflineEventScheduler passes
        /// Vector3.One for each.
        /// </summary>
        public Vector3 TintElements;
        public Vector3 TintSky;
        public Vector3 TintWeather;
        public Vector3 TintOcean;


        public FendeMex.Game.World.Data.DistantMountainType Event_DistantMountainType;
        public FendeMex.Game.World.Data.TreeLineType Event_TreeLinetype;
        public FendeMex.Game.World.Data.ClosestIslandType Event_ClosestIslandType;
        public FendeMex.Game.World.Data.VillageLineType Event_VillageLineType;
        public FendeMex.Game.World.Data.GameSkyType Event_Skytype;
        public FendeMex.Game.World.Data.GameCloudType Event_Cloudtype;
        public FendeMex.Game.World.Ocean.OceanType Event_OceanType;
        public FendeMex.Game.World.Weather.WEATHERTYPE Event_WeatherType;


        /// <summary>
        /// The four tints come first, in the same order as the fields, then the eight layer enums.
        /// Swapping two Vector3 arguments still compiles but tints the wrong element.
        /// </summary>
        public void SetUp(Vector3 _TintElements, Vector3 _TintSky, Vector3 _TintWeather, Vector3 _TintOcean, 
                                       FendeMex.Game.World.Data.DistantMountainType _Event_DistantMountainType,
                                       FendeMex.Game.World.Data.TreeLineType _Event_TreeLinetype, 
                                       FendeMex.Game.World.Data.ClosestIslandType _Event_ClosestIslandType,
                                       FendeMex.Game.World.Data.VillageLineType _Event_VillageLineType,
                                       FendeMex.Game.World.Data.GameSkyType _Event_Skytype,
                                       FendeMex.Game.World.Data.GameCloudType _Event_Cloudtype,
                                       FendeMex.Game.World.Ocean.OceanType _Event_OceanType,
                                       FendeMex.Game.World.Weather.WEATHERTYPE _Event_WeatherType)
        {
            TintElements = _TintElements;
            TintSky = _TintSky;
            TintWeather = _TintWeather;
            TintOcean = _TintOcean;

            this.Event_DistantMountainType = _Event_DistantMountainType;
            this.Event_TreeLinetype = _Event_TreeLinetype;
            this.Event_ClosestIslandType = _Event_ClosestIslandType;
            this.Event_VillageLineType = _Event_VillageLineType;
            this.Event_Skytype = _Event_Skytype;
            this.Event_Cloudtype = _Event_Cloudtype;
            this.Event_OceanType = _Event_OceanType;
            this.Event_WeatherType = _Event_WeatherType;

        }

        /// <summary>
        /// Despite the name, this wraps Event_DistantMountainType. Because of the int cast,
        /// reordering that enum changes the value passed on.
        /// </summary>
        public BackgroundTypePair[] GetBackgroundRouteData()
        {
            BackgroundTypePair[] datia = new BackgroundTypePair[1];

            datia[0] = new BackgroundTypePair((int)Event_DistantMountainType, 0);

            return datia;
        }

        /// <summary>
        /// Same pattern as the method above, for the tree line; a fresh array is built on every
        /// call.
        /// </summary>
        public BackgroundTypePair[] GetTreelineData()
        {
            BackgroundTypePair[] datia = new BackgroundTypePair[1];

            datia[0] = new BackgroundTypePair((int)Event_TreeLinetype, 0);

            return datia;

        }
        public BackgroundTypePair[] GetClosestIslandTypeData()
        {
            BackgroundTypePair[] datia = new BackgroundTypePair[1];

            datia[0] = new BackgroundTypePair((int)Event_ClosestIslandType, 0);

            return datia;

        }
        public BackgroundTypePair[] GetVillageLineTypeTypeData()
        {
            BackgroundTypePair[] datia = new BackgroundTypePair[1];

            datia[0] = new BackgroundTypePair((int)Event_VillageLineType, 0);

            return datia;
        }
        public BackgroundTypePair[] GetEvent_SkytypeData()
        {
            BackgroundTypePair[] datia = new BackgroundTypePair[1];

            datia[0] = new BackgroundTypePair((int)Event_Skytype, 0);

            return datia;

        }
        public BackgroundTypePair[] GetEvent_CloudtypetypeData()
        {
            BackgroundTypePair[] datia = new BackgroundTypePair[1];

            datia[0] = new BackgroundTypePair((int)Event_Cloudtype, 0);

            return datia;

        }
        public BackgroundTypePair[] GetEvent_OceanTypeData()
        {
            BackgroundTypePair[] datia = new BackgroundTypePair[1];

            datia[0] = new BackgroundTypePair((int)Event_OceanType, 0);

            return datia;
        }

        /// <summary>
        /// Weather is returned in the same BackgroundTypePair shape as the scenery layers. For
        /// example, WEATHERTYPE.None becomes one pair of (int)None and 0.
        /// </summary>
        public BackgroundTypePair[] GetEvent_WeatherTypeData()
        {
            BackgroundTypePair[] datia = new BackgroundTypePair[1];

            datia[0] = new BackgroundTypePair((int)Event_WeatherType, 0);

            return datia;
        }

    }
}
