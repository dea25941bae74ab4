/*
 * Converts an event description to and from a string using SEngine's Writer and Reader.
 * SerialzeEventData writes the event UID, the end and start times as ticks, the event type as a
 * byte, the name, four tint vectors as X, Y, Z floats and eight environment enum bytes. For
 * WaveBasedMonsterRush events only, it then writes the monster rush settings, with each array
 * stored as a count followed by its elements. DeserailizeEventData reads the same fields back in
 * the same order into a new EventHolder, so the two methods must change together: any added,
 * removed or reordered field makes strings written in the old layout read wrongly.
 */
using System;

namespace FendeMex.Network.S3_TypeDataRequests
{
    /// <summary>
    /// Holds only static methods, and neither keeps state between calls.
    /// </summary>
    class EventDataDeserialzer
    {
        /// <summary>
        /// Writes fields in a fixed order that DeserailizeEventData mirrors; field names are passed
        /// empty on both sides, so the reader takes values back purely in write order.
        /// </summary>
        internal static string SerialzeEventData(FendeMex.Events.CurrentEvent.EventHolder eventholdertoserialze)
        {
            string ReturnString;
            SEngine.Writer Data = new SEngine.Writer("null", false);
            Data.WriteString("", eventholdertoserialze.EventUID);
            // EndTime is written before StartTime, and the reader follows that order. Only ticks
            // are stored, so DateTimeKind is lost and values read back have Unspecified kind.
            Data.WriteLong("", eventholdertoserialze.EndTime.Ticks);
            Data.WriteLong("", eventholdertoserialze.StartTime.Ticks);
            // The type goes early because the reader needs it to decide whether the monster rush
            // block follows.
            Data.WriteByte("", (byte)eventholdertoserialze.Coverted_eventtype);
            Data.WriteString("", eventholdertoserialze.EventName);
            // Each tint vector is written as X, Y, Z, in the order elements, sky, weather, ocean.
            Data.WriteFloat("", eventholdertoserialze.eventenvironment.TintElements.X);
            Data.WriteFloat("", eventholdertoserialze.eventenvironment.TintElements.Y);
            Data.WriteFloat("", eventholdertoserialze.eventenvironment.TintElements.Z);
            Data.WriteFloat("", eventholdertoserialze.eventenvironment.TintSky.X);
            Data.WriteFloat("", eventholdertoserialze.eventenvironment.TintSky.Y);
            Data.WriteFloat("", eventholdertoserialze.eventenvironment.TintSky.Z);
            Data.WriteFloat("", eventholdertoserialze.eventenvironment.TintWeather.X);
            Data.WriteFloat("", eventholdertoserialze.eventenvironment.TintWeather.Y);
            Data.WriteFloat("", eventholdertoserialze.eventenvironment.TintWeather.Z);
            Data.WriteFloat("", eventholdertoserialze.eventenvironment.TintOcean.X);
            Data.WriteFloat("", eventholdertoserialze.eventenvironment.TintOcean.Y);
            Data.WriteFloat("", eventholdertoserialze.eventenvironment.TintOcean.Z);
            // Enum values are cast to byte, so only values from 0 to 255 come back unchanged.
            Data.WriteByte("", (byte)eventholdertoserialze.eventenvironment.Event_DistantMountainType);
            Data.WriteByte("", (byte)eventholdertoserialze.eventenvironment.Event_TreeLinetype);
            Data.WriteByte("", (byte)eventholdertoserialze.eventenvironment.Event_ClosestIslandType);
            Data.WriteByte("", (byte)eventholdertoserialze.eventenvironment.Event_VillageLineType);
            Data.WriteByte("", (byte)eventholdertoserialze.eventenvironment.Event_Skytype);
            Data.WriteByte("", (byte)eventholdertoserialze.eventenvironment.Event_Cloudtype);
            Data.WriteByte("", (byte)eventholdertoserialze.eventenvironment.Event_OceanType);
            Data.WriteByte("", (byte)eventholdertoserialze.eventenvironment.Event_WeatherType);
            // Other event types write nothing after the weather byte, and the reader stops at the
            // same point.
            if (eventholdertoserialze.Coverted_eventtype == FendeMex.Events.CurrentEvent.EventType.WaveBasedMonsterRush)
            {
                Data.WriteFloat("", eventholdertoserialze.MonsterRush.SpawnRateMultiplierMax_IsASmallNumber);
                Data.WriteFloat("", eventholdertoserialze.MonsterRush.SecondBetweenSpawnRateCycles);
                Data.WriteFloat("", eventholdertoserialze.MonsterRush.maximumIncrease);
                Data.WriteFloat("", eventholdertoserialze.MonsterRush.DamageMultiplierMax);
                Data.WriteFloat("", eventholdertoserialze.MonsterRush.DamageMultiplierIncrement);
                Data.WriteFloat("", eventholdertoserialze.MonsterRush.DamageMultiplierCycleTime);
                Data.WriteInt("", eventholdertoserialze.MonsterRush.ExtraDamagedPerCycle);
                // Length prefix before the elements: two projectile types write 2, then two ints.
                // An empty array writes only 0, while a null array throws when Length is read.
                Data.WriteInt("", eventholdertoserialze.MonsterRush.enemyprojectiletypes.Length);
                for (int i = 0; i < eventholdertoserialze.MonsterRush.enemyprojectiletypes.Length; i++)
                {
                    Data.WriteInt("", (int)eventholdertoserialze.MonsterRush.enemyprojectiletypes[i]);
                }
                Data.WriteInt("", eventholdertoserialze.MonsterRush.ProjectileRandomWeight.Length);
                for (int i = 0; i < eventholdertoserialze.MonsterRush.ProjectileRandomWeight.Length; i++)
                {
                    Data.WriteInt("", eventholdertoserialze.MonsterRush.ProjectileRandomWeight[i]);
                }
                // The projectile weight flag follows the weight array directly, then the min and
                // max projectile spawn times.
                Data.WriteBool("", eventholdertoserialze.MonsterRush.UseRandomWeightForRandom_NotCyclic_Projectiles);
                Data.WriteFloat("", eventholdertoserialze.MonsterRush.MinimimSpawnTimeForProjectile);
                Data.WriteFloat("", eventholdertoserialze.MonsterRush.MaxSpawnTimeForProjectile);
                // Vehicles use the same count-then-elements layout as projectiles.
                Data.WriteInt("", eventholdertoserialze.MonsterRush.enemyvehicles.Length);
                for (int i = 0; i < eventholdertoserialze.MonsterRush.enemyvehicles.Length; i++)
                {
                    Data.WriteInt("", (int)eventholdertoserialze.MonsterRush.enemyvehicles[i]);
                }
                Data.WriteFloat("", eventholdertoserialze.MonsterRush.MinSpawnTimeForVehicle);
                Data.WriteFloat("", eventholdertoserialze.MonsterRush.MaxSpawnTimeForVehicle);
                Data.WriteInt("", eventholdertoserialze.MonsterRush.MaxActiveVehicles);
                Data.WriteInt("", eventholdertoserialze.MonsterRush.VehicleRandomWeight.Length);
                for (int i = 0; i < eventholdertoserialze.MonsterRush.VehicleRandomWeight.Length; i++)
                {
                    Data.WriteInt("", eventholdertoserialze.MonsterRush.VehicleRandomWeight[i]);
                }
                // The vehicle weight flag is the last field written for a monster rush event.
                Data.WriteBool("", eventholdertoserialze.MonsterRush.UseVEHICLERandomWeightForRandom_NotCyclic_Projectiles);
            }     


            ReturnString= Data.PrepareAndGetDataToWrite(1048576);
           

           

            

            
            return ReturnString;
            
        }

        internal static FendeMex.Events.CurrentEvent.EventHolder DeserailizeEventData(string StringToDeserialze)
        {
            // Starts from a new EventHolder; the reads fill its own fields and its nested
            // environment and monster rush data in place through ref.
            FendeMex.Events.CurrentEvent.EventHolder eventholder = new FendeMex.Events.CurrentEvent.EventHolder();

            SEngine.Reader Data = new SEngine.Reader();
            Data.FromString(StringToDeserialze);

            // Scratch values for fields that need a cast or an array allocation before they can be
            // stored.
            long tickssave = 0;
            byte byte_holder = 0;
            int int_holder = 0;
          
            

            Data.ReadString("", ref eventholder.EventUID);
            // tickssave is reused, first for the end time and then for the start time, matching
            // the write order.
            Data.ReadLong("",ref tickssave);
            eventholder.EndTime = new DateTime(tickssave);
            Data.ReadLong("", ref tickssave);
            eventholder.StartTime = new DateTime(tickssave);
            Data.ReadByte("", ref byte_holder );
            // The type read here decides whether the monster rush block is parsed below.
            eventholder.Coverted_eventtype = (FendeMex.Events.CurrentEvent.EventType)byte_holder;
            Data.ReadString("", ref eventholder.EventName);

            Data.ReadFloat("", ref eventholder.eventenvironment.TintElements.X);
            Data.ReadFloat("", ref eventholder.eventenvironment.TintElements.Y);
            Data.ReadFloat("", ref eventholder.eventenvironment.TintElements.Z);
            Data.ReadFloat("", ref eventholder.eventenvironment.TintSky.X);
            Data.ReadFloat("", ref eventholder.eventenvironment.TintSky.Y);
            Data.ReadFloat("", ref eventholder.eventenvironment.TintSky.Z);
            Data.ReadFloat("", ref eventholder.eventenvironment.TintWeather.X);
            Data.ReadFloat("", ref eventholder.eventenvironment.TintWeather.Y);
            Data.ReadFloat("", ref eventholder.eventenvironment.TintWeather.Z);
            Data.ReadFloat("", ref eventholder.eventenvironment.TintOcean.X);
            Data.ReadFloat("", ref eventholder.eventenvironment.TintOcean.Y);
            Data.ReadFloat("", ref eventholder.eventenvironment.TintOcean.Z);

            // Each byte is cast back to its enum; the order of these eight reads must match the
            // writer's environment bytes.
            Data.ReadByte("", ref byte_holder);
            eventholder.eventenvironment.Event_DistantMountainType = (FendeMex.Game.World.Data.DistantMountainType)byte_holder;

            Data.ReadByte("", ref byte_holder);
            eventholder.eventenvironment.Event_TreeLinetype = (FendeMex.Game.World.Data.TreeLineType)byte_holder;

            Data.ReadByte("", ref byte_holder);
            eventholder.eventenvironment.Event_ClosestIslandType = (FendeMex.Game.World.Data.ClosestIslandType)byte_holder;

            Data.ReadByte("", ref byte_holder);
            eventholder.eventenvironment.Event_VillageLineType = (FendeMex.Game.World.Data.VillageLineType)byte_holder;

            Data.ReadByte("", ref byte_holder);
            eventholder.eventenvironment.Event_Skytype = (FendeMex.Game.World.Data.GameSkyType)byte_holder;

            Data.ReadByte("", ref byte_holder);
            eventholder.eventenvironment.Event_Cloudtype = (FendeMex.Game.World.Data.GameCloudType)byte_holder;

            Data.ReadByte("", ref byte_holder);
            eventholder.eventenvironment.Event_OceanType = (FendeMex.Game.World.Ocean.OceanType)byte_holder;

            Data.ReadByte("", ref byte_holder);
            eventholder.eventenvironment.Event_WeatherType = (FendeMex.Game.World.Weather.WEATHERTYPE)byte_holder;

            // Same condition as in the writer, applied to the type just read.
            if (eventholder.Coverted_eventtype == FendeMex.Events.CurrentEvent.EventType.WaveBasedMonsterRush)
            {

                Data.ReadFloat("", ref eventholder.MonsterRush.SpawnRateMultiplierMax_IsASmallNumber);
                Data.ReadFloat("", ref eventholder.MonsterRush.SecondBetweenSpawnRateCycles);
                Data.ReadFloat("", ref eventholder.MonsterRush.maximumIncrease);
                Data.ReadFloat("", ref eventholder.MonsterRush.DamageMultiplierMax);
                Data.ReadFloat("", ref eventholder.MonsterRush.DamageMultiplierIncrement);
                Data.ReadFloat("", ref eventholder.MonsterRush.DamageMultiplierCycleTime);
                Data.ReadInt("", ref eventholder.MonsterRush.ExtraDamagedPerCycle);
                // The count read into int_holder sizes the array. The loop is bounded by the array
                // length, so overwriting int_holder with each element does not change the number
                // of reads.
                Data.ReadInt("", ref int_holder);
                // A count of 3 allocates three slots and reads three ints; a negative count makes
                // the array creation throw OverflowException.
                eventholder.MonsterRush.enemyprojectiletypes = new Game.EnemyAttacks.EnemyProjectileType[int_holder];
                for (int i = 0; i < eventholder.MonsterRush.enemyprojectiletypes.Length;i++ )
                {
                    Data.ReadInt("", ref int_holder);
                    // Each int is cast to the enum as is, with no check that it names a member.
                    eventholder.MonsterRush.enemyprojectiletypes[i] = (FendeMex.Game.EnemyAttacks.EnemyProjectileType)int_holder;
                }

                Data.ReadInt("", ref int_holder);
                eventholder.MonsterRush.ProjectileRandomWeight = new int[int_holder];
                for (int i = 0; i < eventholder.MonsterRush.ProjectileRandomWeight.Length; i++)
                {
                    Data.ReadInt("", ref int_holder);
                    eventholder.MonsterRush.ProjectileRandomWeight[i] = int_holder;
                }
                // Must match the writer: the flag, then the min and max projectile spawn times.
                Data.ReadBool("", ref eventholder.MonsterRush.UseRandomWeightForRandom_NotCyclic_Projectiles);
                Data.ReadFloat("", ref eventholder.MonsterRush.MinimimSpawnTimeForProjectile);
                Data.ReadFloat("", ref eventholder.MonsterRush.MaxSpawnTimeForProjectile);
                Data.ReadInt("", ref int_holder);
                // Vehicle types are read with the same count-then-elements pattern.
                eventholder.MonsterRush.enemyvehicles = new Game.EnemyAttacks.EnemyVehicles.ENEMY_VEHICLE_TYPE[int_holder];
                for (int i = 0; i < eventholder.MonsterRush.enemyvehicles.Length; i++)
                {
                    Data.ReadInt("", ref int_holder);
                    eventholder.MonsterRush.enemyvehicles[i] = (FendeMex.Game.EnemyAttacks.EnemyVehicles.ENEMY_VEHICLE_TYPE)int_holder;
                }
                Data.ReadFloat("", ref eventholder.MonsterRush.MinSpawnTimeForVehicle);
                Data.ReadFloat("", ref eventholder.MonsterRush.MaxSpawnTimeForVehicle);
                Data.ReadInt("", ref eventholder.MonsterRush.MaxActiveVehicles);
                Data.ReadInt("", ref int_holder);
                eventholder.MonsterRush.VehicleRandomWeight = new int[int_holder];
                for (int i = 0; i < eventholder.MonsterRush.VehicleRandomWeight.Length; i++)
                {
                    // Weights are read straight into the array elements through ref, without the
                    // holder.
                    Data.ReadInt("", ref eventholder.MonsterRush.VehicleRandomWeight[i]);
                }
                // Last field read, matching the writer's final write for monster rush events.
                Data.ReadBool("", ref eventholder.MonsterRush.UseVEHICLERandomWeightForRandom_NotCyclic_Projectiles);

               

            }
           

        
           
           // For other event types the monster rush fields keep whatever the EventHolder
           // constructor gave them.
           return eventholder;
            
        }
    }
    /// <summary>
    /// Pairs a request error code with a string payload.
    /// </summary>
    class EventDataResponse
    {
        public ServerRequestErrorType error;

        public string SerializedString;
    }

    class EventData_Request
    {

    }
}
