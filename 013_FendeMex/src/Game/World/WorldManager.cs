/*
 * Holds the tuning values for the world's scenery layers and runs those layers each frame.
 * WorldManager's constructor initialises the world layout from the event holder, builds one
 * manager per layer plus the weather, and sets up the enemy projectile wave data. Each update
 * refreshes the world state first and then updates every layer, with weather last. Drawing is
 * split, so scenery goes through DrawWorldManager and weather through PostDrawWorldManager.
 */
using Microsoft.Xna.Framework.Graphics;
namespace FendeMex.Game.World
{
    /// <summary>
    /// Static tuning values for the scenery code. DistantLayerdObjectManager reads
    /// OceanHorizonHeight as its horizon Y.
    /// </summary>
    class WorldData
    {
        internal static float OceanHorizonHeight = -100;
        internal static float TreeLineDepth = 0.9f;

        internal static float OceanMaxZDepth = 0.6f;
        internal static float OceanMinZDepth_IsNegativeValueOrZero = 0f;

        /// <summary>
        /// Min and max are equal here, leaving this layer no depth range, as with the village line
        /// at 0.65.
        /// </summary>
        internal static float BigMountainZDepthMin = 0.85f;
        internal static float BigMountainZDepthMax = 0.85f;
        internal static float BigMountainSpawnGapMin = 0.2f;
        internal static float BigMountainSpawnGapMax = 0.85f;


        internal static float ClosestIslandZDepthMin = 0.7f;
        internal static float ClosestIslandZDepthMax = 0.75f;
        internal static float ClosestIslandSpawnGapMin = 0.3f;
        internal static float ClosestIslandSpawnGapMax = 0.8f;


        internal static float ClosestVillageLineZDepthMin = 0.65f;
        internal static float ClosestVillageLineZDepthMax = 0.65f;
        internal static float ClosestVillageLineSpawnGapMin = 0.4f;
        internal static float ClosestVillageLineSpawnGapMax = 0.6f;



        internal static float CloudsZDepthMin = 0.9f;
        internal static float CloudsZDepthMax = 0.95f;
        internal static float CloudsSpawnGapMin = 0.5f;
        internal static float CloudsSpawnGapMax = 1.5f;
    }
    class WorldManager
    {
        Ocean.OceanRenderer oceanrenderer;
        TreeLine.TreeLineManager treelinemanager;
        DistantMountains.DistantMountainsManager distantmountainsmanager;
        ClosestIsland.ClosestIslandManager closestislandmanager;
        VillageLine.VillageLineManager villagelinemanager;
        Sky.GameSkyManager gameskyManager;
        Sky.Clouds.CloudManager cloudmanager;
        Town.TownManager townmanager;
        Weather.WeatherManager weathermanager;


        /// <summary>
        /// eventholder is passed on by reference to InitializeNewWorld. The world state is
        /// initialised and refreshed once before any layer manager is built.
        /// </summary>
        public WorldManager(ref FendeMex.Events.CurrentEvent.EventHolder eventholder)
        {
            Data.WorldLayoutData.InitializeNewWorld(ref eventholder);
            Data.WorldLayoutData.UpdateWorldState();

            oceanrenderer = new Ocean.OceanRenderer();
            treelinemanager = new TreeLine.TreeLineManager();
            distantmountainsmanager = new DistantMountains.DistantMountainsManager();
            closestislandmanager = new ClosestIsland.ClosestIslandManager();
            villagelinemanager = new VillageLine.VillageLineManager();
            gameskyManager = new Sky.GameSkyManager();
            cloudmanager = new Sky.Clouds.CloudManager();
            townmanager = new Town.TownManager();
            weathermanager = new Weather.WeatherManager();


            WorldLayout.EnemyProjectilesWaveData.InitializeEnemyProjectilesWaveData();
        }


        public void UpdateWorldManager(float DeltaTime, Player player)
        {
            // This runs first, so every layer update below, including the weather check of
            // CurrentlyActiveWeatherType, comes after it in the frame.
            Data.WorldLayoutData.UpdateWorldState();

            oceanrenderer.UpdateOceanRenderer(DeltaTime);
            treelinemanager.UpdateTreeLineManager(DeltaTime);
            distantmountainsmanager.UpdateDistantMountainsManager();

            closestislandmanager.UpdateClosestIslandManager();
            villagelinemanager.UpdateVillageLineManager();

            gameskyManager.UpdateGameSkyManager(DeltaTime);
            cloudmanager.UpdateCloudManager();

            townmanager.UpdateTownManager();

            weathermanager.UpdateWeatherManager(DeltaTime);
        }

        /// <summary>
        /// Only the ocean takes part in wave setup and wave start.
        /// </summary>
        public void SetUpForNewWave()
        {
            oceanrenderer.SetUpForNewWave();
        }

        public void DoNewWaveNow()
        {
            oceanrenderer.DoNewWaveNow();
        }


        /// <summary>
        /// Layers are issued from sky and clouds, through tree line, ocean, mountains, island and
        /// village, to the town. Weather is not drawn here.
        /// </summary>
        public void DrawWorldManager(SpriteBatch pointspritebatch)
        {
            gameskyManager.DrawGameSkyManager(pointspritebatch);
            cloudmanager.DrawCloudManager(pointspritebatch);
            treelinemanager.DrawTreeLineManager(pointspritebatch);
            oceanrenderer.DrawOceanRenderer(pointspritebatch);
            distantmountainsmanager.DrawDistantMountainsManager(pointspritebatch);
            closestislandmanager.DrawClosestIslandManager(pointspritebatch);
            villagelinemanager.DrawVillageLineManager(pointspritebatch);
            townmanager.DrawTownManager(pointspritebatch);
        }

        /// <summary>
        /// Weather is kept in a separate pass so the caller can issue it after the scenery and
        /// after anything drawn between the two calls.
        /// </summary>
        public void PostDrawWorldManager(SpriteBatch pointspritebatch)
        {
            weathermanager.DrawWeatherManager(pointspritebatch);
        }
    }
}
