/*
 * Builds one hard-coded offline event: a red-themed environment with Vector3.One tints, plus wave
 * data that uses only ENEMY_VEHICLE_TYPE.EV_ENEMY_VEHICLE_FIREBONEDRAGON and
 * EnemyProjectileType.None. Both are passed into a newly created EventHolder, which replaces the
 * caller's holder through the ref parameter.
 */
using System;
using Microsoft.Xna.Framework;
using SEngine;
using FendeMex.Game.EnemyAttacks;
using FendeMex.Game.EnemyAttacks.EnemyVehicles;
using FendeMex.Game.World.Data;
using FendeMex.Events.CurrentEvent;
using FendeMex.Game;

namespace FendeMex.Events.OfflineEvents
{
    class OfflineEventScheduler
    {

        public void SetUpOnlineEvent() { 
        
        }

        /// <summary>
        /// The holder is taken by ref because a new instance is assigned to it, so a caller passing
        /// null still gets a set-up holder back.
        /// </summary>
        public void SetUpOffLineEvents(ref EventHolder eventcontainer)
        {
            if (Game1.timemanager.IsCurrentlyUsingServerTime)
            {
            }
            
            // Replacing rather than reusing the holder means none of the caller's previous event
            // data is carried over.
            eventcontainer = new EventHolder();

            EventEnvironment eventenv = new EventEnvironment();

            // Clouds and weather are set to None, while the other six layers use red or black
            // variants.
            eventenv.SetUp(Vector3.One, Vector3.One, Vector3.One, Vector3.One,
                                    DistantMountainType.RedEndMountains,
                                    TreeLineType.RedTreesTreeLine,
                                    ClosestIslandType.RedEndCliffs,
                                    VillageLineType.BlackSilhouetteLine,
                                    GameSkyType.RedSky,
                                    GameCloudType.None,
                                    FendeMex.Game.World.Ocean.OceanType.EV_RedBlue,
                                    FendeMex.Game.World.Weather.WEATHERTYPE.None);


            // One projectile type is paired with a single 0 in the int array, and one vehicle type
            // is supplied. The labelled numbers set wave sizes, cooldown, spawn height and
            // offsets, and vehicle separation.
            Event_WaveManagerConstructionData waveconstructiondataTesting = 
                        new Event_WaveManagerConstructionData(
                            
                                            new EnemyProjectileType[] { EnemyProjectileType.None },

                                           new int[] { 0 },

                                            3, //ProjectileWaveCountMin,
                                            4, // ProjectileWaveCountMax,

                                            true, // GroundSpawns,
                                                   
                                                   new ENEMY_VEHICLE_TYPE[] { ENEMY_VEHICLE_TYPE.EV_ENEMY_VEHICLE_FIREBONEDRAGON },

                                            3, // VehicleWaveCountMin,
                                            5, // VehicleWaveCountMax,
                                            1, // VehicleStepsReduceWaveByOne,
                                            0.2f, // VehicleWaveCooldownSubtraction,
                                            10, // VehicleWavePlayerHeatToStartOnZero,

                                            0.5f, // VehicleOrMobSpawnChanceReductionPerKill,

                                            1000, // HeightFromWhichToOriginateSpawns,
                                            10, // VerticalSpawnOffsetMin,
                                            5, // VerticalSpawnOffsetMax

                                            5 // minimumseperation between vehicles
                                                   );




            // Both DateTime arguments are default(DateTime), which is DateTime.MinValue, and the
            // event name is the fixed string "EVENT".
            eventcontainer.SetUp(new DateTime(), EventType.WaveBasedMonsterRush,
                                                    eventenv, 
                                                    waveconstructiondataTesting,
                                                    "EVENT", new DateTime());
        }


    }
}
