/*
 * Holds the current event's timing, environment and enemy-wave settings, and rebuilds them from a
 * comma-separated integer payload taken from server event info. SetUpOnlineEvent stores the start
 * and end times and hands the payload to DeserializeString. DeserializeString walks the payload
 * with one shared position index through GetNextNumber, GetNextBool, ConvertStringBackTovector3
 * and the two pair readers, filling the Converted_ fields in a fixed order. For a wave-based
 * monster rush, those fields are then packed into an EventEnvironment and an
 * Event_WaveManagerConstructionData and stored through the second SetUp overload. A payload
 * starting with '#' is accepted, but nothing is decoded from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework;                  // Vector3

using FendeMex.Game.World.Data;          // background types stored in enum
using FendeMex.Game.World.Ocean;         // ocean type is stored in enum
using FendeMex.Game.World.Weather;       // type of weather is stored in enum
using FendeMex.Game.EnemyAttacks;        // type of projectiles and vehicles
using FendeMex.Network.Events;
using FendeMex.Game.EnemyAttacks.EnemyVehicles;


namespace FendeMex.Events.CurrentEvent
{
    class EventHolder
    {


        /// <summary>
        /// Pairs one projectile type with its weight, taken from the two numbers of one payload
        /// entry.
        /// </summary>
        public class ProjectileConstructionDataForMakingStrin
        {
            public EnemyProjectileType projectile;
            public int Weight;

            public ProjectileConstructionDataForMakingStrin(EnemyProjectileType _projectile, int _Weight)
            {
                projectile = _projectile;
                Weight = _Weight;
            }
        }
        /// <summary>
        /// Pairs one vehicle type with its weight, taken from the two numbers of one payload entry.
        /// </summary>
        public class EnemyVehicleConstructionDataForMakingStrin
        {
            public ENEMY_VEHICLE_TYPE vehicle;
            public int Weight;
            public EnemyVehicleConstructionDataForMakingStrin(ENEMY_VEHICLE_TYPE _vehicle, int _Weight)
            {
                vehicle = _vehicle;
                Weight = _Weight;
            }
        }
        enum OfflineEventType
        {
            DustCity,
            redDeath,
            Cactular,
            Christmas,
            Ruins,
            space,
            None
        }


        /// <summary>
        /// Static, so every EventHolder shares it: the first SetUp overload clears it and
        /// SetUpOnlineEvent sets it, and whichever ran last decides its value.
        /// </summary>
        internal static bool EventHasBeenSet = false;
        public string EventUID; // will be randomly assigned in the server code - this is what people will be searching for
        public DateTime EndTime;
        public DateTime StartTime;
        public BossEventDefenition Bosseventdefenition;
        public EventEnvironment eventenvironment;

        

        public string EventName;
        

        public Event_WaveManagerConstructionData MonsterRush;

        public float healthMultiplierPerWave;
        public float SpeedMultiplierPerWave;

        /// <summary>
        /// Cleared by SetUpOnlineEvent; no code in this class sets it to true.
        /// </summary>
        public bool IsUsingLocalEventData = false;

        // converted data from payload strings
        Vector3 Converted_ElementTint;
        Vector3 Converted_SkyTint;
        Vector3 Converted_WeatherTint;
        Vector3 Converted_OceanTint;
        DistantMountainType Converted_distantmountains;
        TreeLineType Converted_treeline;
        ClosestIslandType Converted_closetsisland;
        VillageLineType Converted_villagetype;
        GameSkyType Converted_skytype;
        GameCloudType Converted_gamecloudtype;
        OceanType Converted_ocean;
        WEATHERTYPE Converted_weather;
        /// <summary>
        /// Index-aligned with Converted_projectileWeights: entry i of each array comes from the
        /// same type,weight pair, so both arrays always have the same length.
        /// </summary>
        EnemyProjectileType[] Converted_projectiletypes;
        int[] Converted_projectileWeights;
        /// <summary>
        /// Payload integers are scaled by 0.1, so 15 becomes 1.5; DeserializeString swaps this pair
        /// if max comes out below min.
        /// </summary>
        float Converted_ProjectilesMinSpawn;
        float Converted_ProjectilesMaxSpawn;

        ENEMY_VEHICLE_TYPE[] Converted_Vehicles;
        int[] Converted_VehicleWeights;
        /// <summary>
        /// Also scaled by 0.1, but unlike the projectile pair this pair is kept in the order
        /// received.
        /// </summary>
        float Converted_VehiclesMinSpawn;
        float Converted_VehiclesMaxSpawn;
        int Converted_MaximumActiveVehicles;

        /// <summary>
        /// Public and written by DeserializeString before SetUpOnlineEvent tests it, so that test
        /// sees the decoded type; both SetUp overloads also overwrite it.
        /// </summary>
        public EventType Coverted_eventtype;
        /// <summary>
        /// Payload percent divided by 100, so 120 becomes 1.2; the spawn multiplier below uses the
        /// same scaling.
        /// </summary>
        public float Coverted_WaveBasedMonsterRush_HealthMultiplierPerWave;
        public int Coverted_WaveBasedMonsterRush_HealthToAddPerWave;
        public float Coverted_WaveBasedMonsterRush_SpawnMultiplierPerWave;
        public int Coverted_WaveBasedMonsterRush_NumberOfThingsToKillPerWave;
        public int Coverted_WaveBasedMonsterRush_NumberOfExtraThingsToKillPerWave;
        public bool Converted_WaveBasedMonsterRush_vehiclesCountTowardsTotal;
        public bool Converted_WaveBasedMonsterRush_ProjectilesCountTowardsTotal;

        /// <summary>
        /// The last value of every decoded payload, read whatever the event type.
        /// </summary>
        public int EventTimer;

        /// <summary>
        /// Read from the payload only for a wave-based monster rush, where the vehicle health
        /// multiplier is scaled by 0.01 like the other multipliers.
        /// </summary>
        public int Converted_EnemiesInAWave_Cap;
        public float Converted_VehicleHealthMultiplier;
        public int Converted_vehicleHealthToAdd;

        public int StartingWave; // starting wave

        /// <summary>
        /// Setup with a boss definition: records type, end time, boss definition and environment,
        /// and clears the shared EventHasBeenSet flag; StartTime and MonsterRush keep their old
        /// values.
        /// </summary>
        public void SetUp(DateTime _EndTime, EventType _eventtype, EventEnvironment _eventenvironment, BossEventDefenition _Bosseventdefenition)
        {
            Coverted_eventtype = _eventtype;
            EndTime = _EndTime;
            Bosseventdefenition = _Bosseventdefenition;
            eventenvironment = _eventenvironment;


            EventHasBeenSet = false; // locked until server says go!
        }
        /// <summary>
        /// Stores the wave-rush configuration; unlike the other overload it leaves EventHasBeenSet
        /// alone, so calling it from SetUpOnlineEvent keeps the flag true.
        /// </summary>
        public void SetUp(DateTime _EndTime, EventType _eventtype, EventEnvironment _eventenvironment, Event_WaveManagerConstructionData _MonsterRush, string _EventName, DateTime _startTime)
        {
            EventName = _EventName;
            EndTime = _EndTime;
            Coverted_eventtype = _eventtype;
            MonsterRush = _MonsterRush;
            eventenvironment = _eventenvironment;
            StartTime = _startTime;
        }


        /// <summary>
        /// Returns a two-element key/value pair and uses an empty string for a null EventUID,
        /// giving {"EventUID", ""} before an id is assigned.
        /// </summary>
        public string[] GetEventID()
        {
            return (new string[2]
            {
                "EventUID", 
                (EventUID != null) ? EventUID : ""


            });
        }
        /// <summary>
        /// The flag and both times are set before decoding, so they stay set even when
        /// DeserializeString throws on a misaligned payload.
        /// </summary>
        public void SetUpOnlineEvent(EventInfo MostRecentlyRetrievedEventInfo)
        {
            IsUsingLocalEventData = false;
            EventHasBeenSet = true;
            StartTime = MostRecentlyRetrievedEventInfo.EventStartTime;
            EndTime = MostRecentlyRetrievedEventInfo.EventEndTime;
            // A null or empty payload skips decoding, so the converted fields and MonsterRush keep
            // whatever an earlier call left in them.
            if (!String.IsNullOrEmpty(MostRecentlyRetrievedEventInfo.EventInfoPayloadString))
            {
                DeserializeString(MostRecentlyRetrievedEventInfo.EventInfoPayloadString);
         
                // '#' payloads are not decoded, so no environment or wave data is built for them.
                if (MostRecentlyRetrievedEventInfo.EventInfoPayloadString[0] == '#')
                {
                }
                else
                {
                    // Built from the four tints and eight scenery enums decoded just above.
                    EventEnvironment NiceEventNamewe = new EventEnvironment();
                    NiceEventNamewe.SetUp(Converted_ElementTint, Converted_SkyTint, Converted_WeatherTint, Converted_OceanTint, Converted_distantmountains, Converted_treeline, Converted_closetsisland, Converted_villagetype, Converted_skytype, Converted_gamecloudtype, Converted_ocean, Converted_weather);
                    // Only the wave-based monster rush type produces construction data; for other
                    // types this environment is not stored on the instance.
                    if (Coverted_eventtype == EventType.WaveBasedMonsterRush)
                    {
                
                        // Passes true for the _UseRandomWeightForRandom_NotCyclic parameter; the
                        // rest are the decoded lists, spawn ranges and per-wave values in
                        // constructor order.
                        Event_WaveManagerConstructionData donewithmosntersyay = new Event_WaveManagerConstructionData(Converted_projectiletypes,Converted_projectileWeights, Converted_ProjectilesMinSpawn, Converted_ProjectilesMaxSpawn, true, Converted_Vehicles, Converted_VehiclesMinSpawn, Converted_VehiclesMaxSpawn, Converted_MaximumActiveVehicles, Coverted_WaveBasedMonsterRush_SpawnMultiplierPerWave, Coverted_WaveBasedMonsterRush_HealthMultiplierPerWave, Coverted_WaveBasedMonsterRush_HealthToAddPerWave, Coverted_WaveBasedMonsterRush_NumberOfThingsToKillPerWave, Coverted_WaveBasedMonsterRush_NumberOfExtraThingsToKillPerWave, Converted_WaveBasedMonsterRush_vehiclesCountTowardsTotal, Converted_WaveBasedMonsterRush_ProjectilesCountTowardsTotal, Converted_VehicleWeights);
                        // Re-passes the current EndTime, StartTime and EventName, so only the
                        // type, environment and MonsterRush change.
                        SetUp(EndTime, EventType.WaveBasedMonsterRush, NiceEventNamewe, donewithmosntersyay, EventName, StartTime);
                    }
                    else
                    {
                        
                    }

                }
            }
            else
            {
        
            }


        }


        /// <summary>
        /// Reads the payload strictly from left to right through one shared index, so the field
        /// order here must match the writer exactly; one missing or extra value shifts every later
        /// field. The caller only passes non-empty strings, so the first-character check cannot run
        /// past the end.
        /// </summary>
        private void DeserializeString(string EventPayload)
        {
            if (EventPayload[0] == '#')
            {
            }
            else
            {
                // These flags do not let sections be skipped: each block below runs once, in the
                // order environment, projectiles, vehicles.
                bool getEnvironment = true;
                bool getProjectiles = false;
                bool getVehicles = false;
                int CurrentArrayPosition = 0;

                if (getEnvironment)
                {
                    // ConvertStringBackTovector3 leaves the index on the third comma, so each call
                    // is followed by an increment to step past it; "50,100,25," gives (0.5, 1,
                    // 0.25).
                    Converted_ElementTint = ConvertStringBackTovector3(EventPayload, ref CurrentArrayPosition);
                    CurrentArrayPosition++;
                    Converted_SkyTint = ConvertStringBackTovector3(EventPayload, ref CurrentArrayPosition);
                    CurrentArrayPosition++;
                    Converted_WeatherTint = ConvertStringBackTovector3(EventPayload, ref CurrentArrayPosition);
                    CurrentArrayPosition++;
                    Converted_OceanTint = ConvertStringBackTovector3(EventPayload, ref CurrentArrayPosition);
                    CurrentArrayPosition++;
                    // Each enum is a plain integer ended by a comma, and GetNextNumber moves past
                    // that comma itself, so no extra increment is needed.
                    Converted_distantmountains = (DistantMountainType)GetNextNumber(EventPayload, ref CurrentArrayPosition);
                    Converted_treeline = (TreeLineType)GetNextNumber(EventPayload, ref CurrentArrayPosition);
                    Converted_closetsisland = (ClosestIslandType)GetNextNumber(EventPayload, ref CurrentArrayPosition);
                    Converted_villagetype = (VillageLineType)GetNextNumber(EventPayload, ref CurrentArrayPosition);
                    Converted_skytype = (GameSkyType)GetNextNumber(EventPayload, ref CurrentArrayPosition);
                    Converted_gamecloudtype = (GameCloudType)GetNextNumber(EventPayload, ref CurrentArrayPosition);
                    Converted_ocean = (OceanType)GetNextNumber(EventPayload, ref CurrentArrayPosition);
                    Converted_weather = (WEATHERTYPE)GetNextNumber(EventPayload, ref CurrentArrayPosition);
                    getEnvironment = false;
                    getProjectiles = true;
                    // A '!' between the environment block and the projectile list is optional and
                    // skipped if present.
                    if (EventPayload[CurrentArrayPosition] == '!')
                    {
                        CurrentArrayPosition++;
                    }
                }
                if (getProjectiles)
                {
                    List<EnemyProjectileType> projectiles = new List<EnemyProjectileType>();
                    List<int> projectileWeights = new List<int>();
                    bool IsAllOfThem = false;
                    // At least one type,weight pair is always read, and the list ends at the pair
                    // whose weight is followed directly by '!'; "3,10,5,20,!" gives types [3,5]
                    // and weights [10,20].
                    while (!IsAllOfThem)
                    {
                        ProjectileConstructionDataForMakingStrin projectiledata = DeserializeProjectileConstructionDataForMakingStrin(EventPayload, ref CurrentArrayPosition, out IsAllOfThem);
                        projectiles.Add(projectiledata.projectile);
                        projectileWeights.Add(projectiledata.Weight);
                    }
                    // Copied into arrays so that index i of the types and of the weights stays
                    // paired.
                    Converted_projectiletypes = new EnemyProjectileType[projectiles.Count];
                    Converted_projectileWeights = new int[projectiles.Count];
                    for (int i = 0; i < projectiles.Count; i++)
                    {
                        Converted_projectiletypes[i] = projectiles[i];
                        Converted_projectileWeights[i] = projectileWeights[i];
                    }
                    // Min and max arrive as tenths, so 15 and 30 become 1.5 and 3.0; if they
                    // arrive reversed they are swapped, so min never exceeds max.
                    Converted_ProjectilesMinSpawn = GetNextNumber(EventPayload, ref CurrentArrayPosition);
                    Converted_ProjectilesMinSpawn *= 0.1f;
                    Converted_ProjectilesMaxSpawn = GetNextNumber(EventPayload, ref CurrentArrayPosition);
                    Converted_ProjectilesMaxSpawn *= 0.1f;
                    if (Converted_ProjectilesMaxSpawn < Converted_ProjectilesMinSpawn)
                    {
                        float swap = Converted_ProjectilesMinSpawn;
                        Converted_ProjectilesMinSpawn = Converted_ProjectilesMaxSpawn;
                        Converted_ProjectilesMaxSpawn = swap;
                    }
                    // A further '!' after the spawn pair is optional and skipped if present.
                    if (EventPayload[CurrentArrayPosition] == '!')
                    {
                        CurrentArrayPosition++;
                    }
                    getProjectiles = false;
                    getVehicles = true;
                }
                if (getVehicles)
                {
                    List<ENEMY_VEHICLE_TYPE> vehicles = new List<ENEMY_VEHICLE_TYPE>();
                    List<int> vehicleWeights = new List<int>();
                    bool IsAllOfThem = false;
                    // Uses the same pairing and '!' terminator as the projectile list.
                    while (!IsAllOfThem)
                    {
                        EnemyVehicleConstructionDataForMakingStrin vehicledata = DeserializePEnemyVehicleConstructionDataForMakingStrin(EventPayload, ref CurrentArrayPosition, out IsAllOfThem);
                        vehicles.Add(vehicledata.vehicle);
                        vehicleWeights.Add(vehicledata.Weight);
                    }
                    Converted_VehicleWeights = new int[vehicles.Count];
                    Converted_Vehicles = new ENEMY_VEHICLE_TYPE[vehicles.Count];
                    for (int i = 0; i < vehicles.Count; i++)
                    {
                        Converted_VehicleWeights[i] = vehicleWeights[i];
                        Converted_Vehicles[i] = vehicles[i];
                    }
                    // Vehicle spawn times are also tenths, so 20 becomes 2.0; the active-vehicle
                    // cap that follows is read unscaled.
                    Converted_VehiclesMinSpawn = GetNextNumber(EventPayload, ref CurrentArrayPosition);
                    Converted_VehiclesMinSpawn *= 0.1f;
                    Converted_VehiclesMaxSpawn = GetNextNumber(EventPayload, ref CurrentArrayPosition);
                    Converted_VehiclesMaxSpawn *= 0.1f;
                    Converted_MaximumActiveVehicles = GetNextNumber(EventPayload, ref CurrentArrayPosition);
                }
                // '$' opens the event-type block; any other character means the reader is out of
                // step, and the exception stops decoding while the fields already read stay as
                // they are.
                if (EventPayload[CurrentArrayPosition] != '$')
                {
                    throw new Exception("THIS IS THE WRONG CHARACTER - YOU ARE DESERAILZING WRONGLY!");
                }
                CurrentArrayPosition++;
                // The type number decides whether the wave block follows; for any other type the
                // next value is read as EventTimer.
                Coverted_eventtype = (EventType)GetNextNumber(EventPayload, ref CurrentArrayPosition);
                if (Coverted_eventtype == EventType.WaveBasedMonsterRush)
                {
                    // Multipliers arrive as percent, so 110 becomes 1.1; counts and health
                    // additions stay whole numbers.
                    Coverted_WaveBasedMonsterRush_HealthMultiplierPerWave = GetNextNumber(EventPayload, ref CurrentArrayPosition);
                    Coverted_WaveBasedMonsterRush_HealthMultiplierPerWave *= 0.01f;
                    Coverted_WaveBasedMonsterRush_HealthToAddPerWave = GetNextNumber(EventPayload, ref CurrentArrayPosition);
                    Coverted_WaveBasedMonsterRush_SpawnMultiplierPerWave = GetNextNumber(EventPayload, ref CurrentArrayPosition);
                    Coverted_WaveBasedMonsterRush_SpawnMultiplierPerWave *= 0.01f;
                    Coverted_WaveBasedMonsterRush_NumberOfThingsToKillPerWave = GetNextNumber(EventPayload, ref CurrentArrayPosition);
                    Coverted_WaveBasedMonsterRush_NumberOfExtraThingsToKillPerWave = GetNextNumber(EventPayload, ref CurrentArrayPosition);
                    // Each flag is a single character with no comma after it, so "...,3,1050,..."
                    // gives vehicles true, projectiles false and a cap of 50.
                    Converted_WaveBasedMonsterRush_vehiclesCountTowardsTotal = GetNextBool(EventPayload, ref CurrentArrayPosition);
                    Converted_WaveBasedMonsterRush_ProjectilesCountTowardsTotal = GetNextBool(EventPayload, ref CurrentArrayPosition);
                    Converted_EnemiesInAWave_Cap = GetNextNumber(EventPayload, ref CurrentArrayPosition);
                    Converted_VehicleHealthMultiplier = GetNextNumber(EventPayload, ref CurrentArrayPosition);
                    Converted_VehicleHealthMultiplier *= 0.01f;
                    Converted_vehicleHealthToAdd = GetNextNumber(EventPayload, ref CurrentArrayPosition);
                }
                EventTimer = GetNextNumber(EventPayload, ref CurrentArrayPosition);
            }
        }


        /// <summary>
        /// Reads one type,weight pair and moves the shared index past both commas. IsAllOfThem
        /// becomes true only when the next character is '!', which is then consumed; at the end of
        /// the string it stays false. The None placeholder is always replaced by the decoded
        /// number.
        /// </summary>
        internal static ProjectileConstructionDataForMakingStrin DeserializeProjectileConstructionDataForMakingStrin(string PayLoad, ref int CurrentArrayPosition, out bool IsAllOfThem)
        {
            IsAllOfThem = false;
            ProjectileConstructionDataForMakingStrin toreturn = new ProjectileConstructionDataForMakingStrin(EnemyProjectileType.None, 0);
            int convertedint = GetNextNumber(PayLoad, ref CurrentArrayPosition);
            toreturn.projectile = (EnemyProjectileType)convertedint;

            toreturn.Weight = GetNextNumber(PayLoad, ref CurrentArrayPosition);
            if (CurrentArrayPosition < PayLoad.Length)
            {
                if (PayLoad[CurrentArrayPosition] == '!')
                {
                    CurrentArrayPosition++;
                    IsAllOfThem = true;
                }
            }


            return toreturn;
        }
        /// <summary>
        /// Vehicle version of the pair reader, with the same '!' rule; the ENEMY_VEHICLE_TYPE_COUNT
        /// placeholder is replaced by the decoded number.
        /// </summary>
        internal static EnemyVehicleConstructionDataForMakingStrin DeserializePEnemyVehicleConstructionDataForMakingStrin(string PayLoad, ref int CurrentArrayPosition, out bool IsAllOfThem)
        {
            IsAllOfThem = false;
            EnemyVehicleConstructionDataForMakingStrin toreturn = new EnemyVehicleConstructionDataForMakingStrin(ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_TYPE_COUNT, 0);
            int convertedint = GetNextNumber(PayLoad, ref CurrentArrayPosition);
            toreturn.vehicle = (ENEMY_VEHICLE_TYPE)convertedint;


            toreturn.Weight = GetNextNumber(PayLoad, ref CurrentArrayPosition);
            if (CurrentArrayPosition < PayLoad.Length)
            {
                if (PayLoad[CurrentArrayPosition] == '!')
                {
                    CurrentArrayPosition++;
                    IsAllOfThem = true;
                }
            }


            return toreturn;
        }
        
     /// <summary>
     /// Writes each component as a whole-number percent with a trailing comma, truncating toward
     /// zero, so (0.5, 1, 0.257) gives "50,100,25,"; ConvertStringBackTovector3 reverses this to
     /// within 0.01.
     /// </summary>
     internal static string ConvertVector3ToParseableString(Vector3 thisvector)
        {
            string returnstring = ((int)(thisvector.X*100)).ToString()+","
             + ((int)(thisvector.Y * 100)).ToString() + ","
              + ((int)(thisvector.Z * 100)).ToString()+",";
            return returnstring;
        }
     /// <summary>
     /// Flags are written as 1 or 0 to match GetNextBool.
     /// </summary>
     internal static int AddBoolToString(bool Value)
     {
         if (Value == true)
         {
             return 1;
         }
         else
         {
             return 0;
         }
     }
       /// <summary>
       /// Reads exactly one character: '1' gives true, '0' or any other character gives false, and
       /// the index always moves forward by one. Reading at the end of the string throws
       /// IndexOutOfRangeException.
       /// </summary>
       internal static  bool GetNextBool(string PayLoad,ref int CurrentArrayPosition)
        {
            bool ReturnBool = false;
            if (PayLoad[CurrentArrayPosition] == '0') { }
            else if (PayLoad[CurrentArrayPosition] == '1'){ ReturnBool=true; }
            else{ }
            CurrentArrayPosition++;
            return ReturnBool;
        }
       /// <summary>
       /// Collects characters up to the next comma, converts them with Convert.ToInt32 and puts the
       /// index just after that comma. If no comma remains, it returns 0 and leaves the index where
       /// it was. Empty or non-numeric text before a comma throws FormatException, while a leading
       /// minus sign is accepted.
       /// </summary>
       internal static int GetNextNumber(string PayLoad, ref int CurrentArrayPosition)
       {
         
           string msging = "";
           
      
           int ReturnINT = 0;
           bool ontothis = true;
           for (int i = CurrentArrayPosition; i < PayLoad.Length; i++)
           {
               if (ontothis)
               {
                   if (PayLoad[i] == ',')
                   {
                       ontothis = false;
                       ReturnINT = Convert.ToInt32(msging);
                   
                       CurrentArrayPosition = i+1;
                       break;
                   }
                   else
                   {
                       msging += PayLoad[i].ToString();
                   }
               }
               else
               {
                   break;
               }
           }
           return ReturnINT;
       }
        /// <summary>
        /// Reads three comma-ended integers into X, Y and Z and scales them by 0.01. Unlike
        /// GetNextNumber, it leaves the index on the third comma, so callers must step past it. If
        /// fewer than three commas remain, the components read so far come back unscaled and the
        /// index does not move.
        /// </summary>
        internal static Vector3 ConvertStringBackTovector3(string PayLoad, ref int CurrentArrayPosition)
        {

            Vector3 ReturnVector=new Vector3();

            int whichnumber=0;
            string cmon="";
            bool ontovector3 = true;
            for (int i = CurrentArrayPosition; i < PayLoad.Length; i++)
            {
                if (ontovector3)
                {
                    if (PayLoad[i] == ',')
                    {
                        if (whichnumber == 0)
                        { ReturnVector.X = Convert.ToInt32(cmon);}
                        else if (whichnumber == 1)
                        { ReturnVector.Y = Convert.ToInt32(cmon);}
                        else if (whichnumber == 2)
                        { ReturnVector.Z = Convert.ToInt32(cmon);}

                        whichnumber++;

                        if (whichnumber == 3)
                        {
                            ontovector3 = false;
                            CurrentArrayPosition = i;
                            ReturnVector*=0.01f; // convert back into percent - we dont want to send float values over the wire
                        }
                        cmon = "";
                    }
                    else
                    {
                        cmon += PayLoad[i].ToString();
                    }
                }
                else
                {
                    break;
                }
            }

            return ReturnVector;


        }

     }
}
