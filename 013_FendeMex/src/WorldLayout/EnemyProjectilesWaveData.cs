/*
 * Holds shared static state for the current town and builds the enemy wave settings for each town.
 * getThisWaveData turns a TownName into a WaveManagerConstructionData. It builds each town's entry
 * the first time that town is requested and keeps it in a static array indexed by the enum value.
 * Three towns use a separately built entry during one particular wave. The chosen entry is passed
 * to the copy constructor, ModifyForThisStage runs on the new object, and that object is what
 * callers receive. InitializeEnemyProjectilesWaveData sets the starting projectile type and town
 * from the selected route, NewTownHasSpawned records later town changes, and both raise
 * NewTownSpawned.
 */
using FendeMex.Game.EnemyAttacks;
using FendeMex.Game.World.Data;
using FendeMex.Game.EnemyAttacks.EnemyVehicles;
using FendeMex.Game.EnemyAttacks.WaveController;
using FendeMex.TownMenu.World;
using FendeMex.TownMenu.RoutePicker;

namespace FendeMex.WorldLayout
{
    /// <summary>
    /// Every member is static, so the town, the flag, the projectile type and the cached wave
    /// entries form one set of values shared by every caller.
    /// </summary>
    class EnemyProjectilesWaveData
    {
        /// <summary>
        /// Set to true by InitializeEnemyProjectilesWaveData and by NewTownHasSpawned; nothing in
        /// this class sets it back to false.
        /// </summary>
        internal static bool NewTownSpawned;
        /// <summary>
        /// Holds the town last recorded by InitializeEnemyProjectilesWaveData or NewTownHasSpawned.
        /// getThisWaveData does not read it and takes its town as a parameter instead.
        /// </summary>
        internal static TownName currenttown;
        
        /// <summary>
        /// Cache of per-town base entries indexed by (int)TownName. It stays null until the first
        /// getThisWaveData call, and each slot stays null until its town is requested.
        /// getThisWaveData never returns a slot's object directly; it passes the slot to the copy
        /// constructor and returns the new object.
        /// </summary>
        internal static WaveManagerConstructionData[] waveManagerConstructionData;

        /// <summary>
        /// Starts at None. In this class it changes only in the route switch of
        /// InitializeEnemyProjectilesWaveData and, for England2, in NewTownHasSpawned; every other
        /// route and town leaves the previous value in place.
        /// </summary>
        internal static EnemyProjectileType CurrentPorjectileType = EnemyProjectileType.None;

        /// <summary>
        /// Sets up a run from RouteSelectionManager.currentlyselectedRoute. It raises
        /// NewTownSpawned, picks a projectile type for the matched route, and then stores a town
        /// taken from RouteSelectionManager.GetIndexForTown(). It does not clear
        /// waveManagerConstructionData, so entries built in an earlier run stay cached and are
        /// reused.
        /// </summary>
        internal static void InitializeEnemyProjectilesWaveData()
        {
            
            // Raised before the route is examined, so the flag is set even for a route the switch
            // does not match.
            NewTownSpawned = true;
            // Only three routes have cases. For any other route CurrentPorjectileType keeps
            // whatever it already held, which may be a value from an earlier run or from an
            // England2 town change.
            switch (RouteSelectionManager.currentlyselectedRoute)
            {
                case Route.SinglePlayerGame:
                    CurrentPorjectileType = EnemyProjectileType.Rock;
                    currenttown = TownName.England1;
                    break;
                case Route.DailyCI:
                    CurrentPorjectileType = EnemyProjectileType.Fireball;
                    currenttown = TownName.France1;
                    break;
                case Route.Mission02:
                    CurrentPorjectileType = EnemyProjectileType.Cow;
                    currenttown = TownName.Scotland1;
                    break;
            }
            // The integer from GetIndexForTown is cast straight to TownName with no range check,
            // so it has to follow the enum's own numbering. For example, a return equal to
            // (int)TownName.England5 gives England5, and any integer outside the enum still casts
            // without error.
            currenttown=(TownName)RouteSelectionManager.GetIndexForTown();

        }

        /// <summary>
        /// Get the current wave according to the town 
        /// </summary>
        internal static WaveManagerConstructionData getThisWaveData(TownName townname)
        {
            // The cache is created on first use, with one slot for every town value up to France25,
            // indexed by the town's enum value.
            if(waveManagerConstructionData==null)
            {
                // The length is France25's value plus one, so (int)TownName.France25 is the
                // highest valid index. For example, if France25 had the value 50, the array would
                // hold 51 slots, indexed 0 through 50.
                waveManagerConstructionData = new WaveManagerConstructionData[(int)TownName.France25 + 1];
            }
            // None has no case of its own and is turned into England1 before the switch, so a call
            // with None fills the England1 slot and returns a copy built from it.
            if(townname == TownName.None)
            {
                townname = TownName.England1;
            }
            //This only disable adding few types of projectiles 
            bool DisableAddingPorjectiles = false;
            // Stays null unless a wave-specific branch below builds an override. It is read only
            // when DisableAddingPorjectiles is true, and every branch that raises that flag also
            // assigns this variable.
            WaveManagerConstructionData projectileData=null;
            // Each case fills its town's cache slot if that slot is still null, so a town's base
            // object is built once and reused on later calls. Every case passes arguments in the
            // same order: a projectile type array, an int array of the same length, two numbers,
            // true, a vehicle type array, two numbers, and a final integer.
            switch (townname)
            {
                // This case has no braces around its if. The if still governs only the single
                // assignment, so the break runs whether or not the slot was just filled.
                case TownName.England1:

                    // A lone projectile type is paired with 0. Every single-type table in this
                    // method passes 0, while tables with several types pass values that add up to
                    // 100.
                    if (waveManagerConstructionData[(int)TownName.England1] == null)
                        waveManagerConstructionData[(int)TownName.England1] = new WaveManagerConstructionData(
                            new EnemyProjectileType[]
                            {
                                EnemyProjectileType.Barrel,
                            },

                            new int[]
                            {
                                0,
                            },

                            3f,
                            5.5f,

                            true,

                            //Vehicles
                            new ENEMY_VEHICLE_TYPE[]
                            { ENEMY_VEHICLE_TYPE.NONE },

                            4,
                            10f,
                            1
                        );
                    break;
                // England2 is the first table with more than one type: Barrel at 70 and Rock at
                // 30, matched by position and adding up to 100.
                case TownName.England2:
                    if (waveManagerConstructionData[(int)TownName.England2] == null)
                    {
                        waveManagerConstructionData[(int)TownName.England2] = new WaveManagerConstructionData(
                            new EnemyProjectileType[]
                            {
                                EnemyProjectileType.Barrel,
                                EnemyProjectileType.Rock,
                            },

                            new int[]
                            {
                                70,
                                30,
                            },

                            2.5f,
                            4,

                            true,

                            //Vehicles
                            new ENEMY_VEHICLE_TYPE[]
                            { ENEMY_VEHICLE_TYPE.NONE },

                            4,
                            10f,
                            1
                        );
                    }
                    break;
                // England3 caches a table whose only projectile type is None and whose vehicle
                // list holds a griffin. A different table can then replace it for one wave.
                case TownName.England3:
                    if (waveManagerConstructionData[(int)TownName.England3] == null)
                    {
                        waveManagerConstructionData[(int)TownName.England3] = new WaveManagerConstructionData(
                            new EnemyProjectileType[]
                            {
                                EnemyProjectileType.None,
                            },

                            new int[]
                            {
                                0,
                            },

                            1,
                            2f,

                            true,

                            //Vehicles
                            new ENEMY_VEHICLE_TYPE[]
                            { ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_GRIFFIN },

                            5,
                            10f,
                            1
                        );
                    }
                    // WaveWrapManager.CurrentWave is read at call time, so this town returns the
                    // override only while wave 1 is current; a call in any other wave copies the
                    // cached griffin table. The griffin slot is still filled above even when the
                    // override is used.
                    if (WaveWrapManager.CurrentWave == 1)
                    {
                        // Raising this flag makes the code after the switch copy projectileData
                        // instead of the cache slot.
                        DisableAddingPorjectiles = true;
                        // Built again on every call made during wave 1 and never stored in the
                        // cache. Frog and Fish are weighted 60 and 40, which add up to 100.
                        projectileData = new WaveManagerConstructionData(
                           new EnemyProjectileType[]
                           {
                                EnemyProjectileType.Frog,
                                EnemyProjectileType.Fish,
                           },

                           new int[]
                           {
                                60,
                                40,
                           },

                           2,
                           3.5f,

                           true,

                           //Vehicles
                           new ENEMY_VEHICLE_TYPE[]
                           { ENEMY_VEHICLE_TYPE.NONE },

                           4,

                           10f,
                           1
                           );
                    }
                    break;
                // England4 weights Rock, Chicken and BigBoulder at 85, 5 and 10, for a total of
                // 100.
                case TownName.England4:
                    if (waveManagerConstructionData[(int)TownName.England4] == null)
                    {
                        waveManagerConstructionData[(int)TownName.England4] = new WaveManagerConstructionData(
                            new EnemyProjectileType[]
                            {
                                EnemyProjectileType.Rock,
                                EnemyProjectileType.Chicken,
                                EnemyProjectileType.BigBoulder,
                            },

                            new int[]
                            {
                                85,
                                5,
                                10,
                            },

                            2.5f,
                            4.5f,

                            true,

                            //Vehicles
                            new ENEMY_VEHICLE_TYPE[]
                            { ENEMY_VEHICLE_TYPE.NONE },
                            4,
                            10f,
                            1

                         );
                    }
                    break;
                // England5 is another single-type table, BigBoulder with 0. After the vehicle list
                // it passes 1 and 4f, where most England tables pass 4 and 10f.
                case TownName.England5:
                    if (waveManagerConstructionData[(int)TownName.England5] == null)
                    {
                        waveManagerConstructionData[(int)TownName.England5] = new WaveManagerConstructionData(
                            new EnemyProjectileType[]
                            {
                                EnemyProjectileType.BigBoulder,
                            },

                            new int[]
                            {
                                0,
                            },

                            3,
                            4.5f,

                            true,

                            //Vehicles
                            new ENEMY_VEHICLE_TYPE[]
                            { ENEMY_VEHICLE_TYPE.NONE },

                            1,
                            4f,
                            1
                        );
                    }
                    break;
                // England6 lists four types weighted 20 + 5 + 25 + 50 = 100.
                case TownName.England6:
                    if (waveManagerConstructionData[(int)TownName.England6] == null)
                    {
                        // The 1f and the integer 2 after the vehicle list sit in slots where other
                        // tables pass float literals such as 10f. A plain int literal compiles
                        // there because C# converts it to float implicitly.
                        waveManagerConstructionData[(int)TownName.England6] = new WaveManagerConstructionData(
                            new EnemyProjectileType[]
                            {
                                EnemyProjectileType.Fireball,
                                EnemyProjectileType.Pumpkin,
                                EnemyProjectileType.Chakram,
                                EnemyProjectileType.Rock,
                            },

                            new int[]
                            {
                                20,
                                5,
                                 25,
                                 50,
                            },

                            3f,
                            5f,

                            true,

                            //Vehicles
                            new ENEMY_VEHICLE_TYPE[]
                            { ENEMY_VEHICLE_TYPE.NONE },
                            1f,
                            2,
                            1
                        );
                    }
                    break;
                // England7 weights its four types 45, 5, 45 and 5.
                case TownName.England7:
                    if (waveManagerConstructionData[(int)TownName.England7] == null)
                    {
                        // The vehicle argument is new ENEMY_VEHICLE_TYPE[1], a one-element array
                        // holding the enum's default value rather than a member named in the code.
                        // The two numbers after it are 10f and 20, where most tables pass 4 and
                        // 10f.
                        waveManagerConstructionData[(int)TownName.England7] = new WaveManagerConstructionData(
                            new EnemyProjectileType[]
                            {
                                EnemyProjectileType.Fireball,
                                EnemyProjectileType.Cow,
                                EnemyProjectileType.Rock,
                                EnemyProjectileType.Chicken
                            },

                            new int[]
                            {
                                45,
                                5,
                                45,
                                5,
                            },

                            3f,
                            5f,

                            true,

                            //Vehicles
                            new ENEMY_VEHICLE_TYPE[1],
                            10f,
                            20,
                            1
                        );
                    }
                    break;
                // England8 weights Chakram, Cannon_Ball and BigBoulder at 50, 10 and 40.
                case TownName.England8:
                    if (waveManagerConstructionData[(int)TownName.England8] == null)
                    {
                        waveManagerConstructionData[(int)TownName.England8] = new WaveManagerConstructionData(
                            new EnemyProjectileType[]
                            {
                                EnemyProjectileType.Chakram,
                                EnemyProjectileType.Cannon_Ball,
                                EnemyProjectileType.BigBoulder,
                            },

                            new int[]
                            {
                                50,
                                10,
                                40,
                            },

                            1.5f,
                            5f,

                            true,

                            //Vehicles
                            new ENEMY_VEHICLE_TYPE[]
                            { ENEMY_VEHICLE_TYPE.NONE },
                            4,
                            10f,
                            1
                        );
                    }
                    break;
                // England9 weights Spike_Ball, Rock and Cow at 20, 75 and 5 and adds a griffin.
                case TownName.England9:
                    if (waveManagerConstructionData[(int)TownName.England9] == null)
                    {
                        // This is one of five England tables whose last argument is not 1; here it
                        // is 2, after 6 and 8f.
                        waveManagerConstructionData[(int)TownName.England9] = new WaveManagerConstructionData(
                            new EnemyProjectileType[]
                            {
                                EnemyProjectileType.Spike_Ball,
                                EnemyProjectileType.Rock,
                                EnemyProjectileType.Cow,
                            },

                            new int[]
                            {
                                20,
                                75,
                                5,
                            },

                            4,
                            7f,

                            true,

                            //Vehicles
                            new ENEMY_VEHICLE_TYPE[]
                            { ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_GRIFFIN },

                            6,
                            8f,
                            2
                        );
                    }
                    break;
                // England10 weights Spike_Ball, Cannon_Ball and Chicken at 50, 45 and 5.
                case TownName.England10:
                    if (waveManagerConstructionData[(int)TownName.England10] == null)
                    {
                        // The kraken tentacle vehicle is followed by 15 and 20f, larger than the 4
                        // and 10f most tables pass in those slots.
                        waveManagerConstructionData[(int)TownName.England10] = new WaveManagerConstructionData(
                            new EnemyProjectileType[]
                            {
                                EnemyProjectileType.Spike_Ball,
                                EnemyProjectileType.Cannon_Ball,
                                EnemyProjectileType.Chicken
                            },

                            new int[]
                            {
                                50,
                                45,
                                5,
                            },

                            5,
                            7.5f,

                            true,

                            //Vehicles
                            new ENEMY_VEHICLE_TYPE[]
                            { ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_KRAKEN_TENTACLE },

                            15,
                            20f,
                            1
                        );
                    }
                    break;
                // England11 weights Fireball, Bomb and Spike_Ball at 40, 10 and 50.
                case TownName.England11:
                    if (waveManagerConstructionData[(int)TownName.England11] == null)
                    {
                        // new ENEMY_VEHICLE_TYPE[0] is an empty array, so the constructor gets no
                        // vehicle entries at all. Tables that pass a one-element array holding
                        // NONE or a default value give it exactly one entry.
                        waveManagerConstructionData[(int)TownName.England11] = new WaveManagerConstructionData(
                            new EnemyProjectileType[]
                            {
                                EnemyProjectileType.Fireball,
                                EnemyProjectileType.Bomb,
                                EnemyProjectileType.Spike_Ball,
                            },

                            new int[]
                            {
                                40,
                                10,
                                50
                            },

                            2.5f,
                            5f,

                            true,

                            //Vehicles
                            new ENEMY_VEHICLE_TYPE[0],
                            4,
                            10f,
                            1
                        );
                    }
                    break;
                // England12 uses Chicken alone, paired with 0, and an empty vehicle array.
                case TownName.England12:
                    if (waveManagerConstructionData[(int)TownName.England12] == null)
                    {
                        waveManagerConstructionData[(int)TownName.England12] = new WaveManagerConstructionData(
                            new EnemyProjectileType[]
                            {
                                EnemyProjectileType.Chicken
                            },

                            new int[]
                            {
                                0,
                            },

                            1.5f,
                            2f,

                            true,

                            //Vehicles
                            new ENEMY_VEHICLE_TYPE[0],
                            4,
                            10f,
                            1
                        );
                    }
                    break;
                // England13 weights Fireball, Pumpkin and Cannon_Ball at 40, 10 and 50.
                case TownName.England13:
                    if (waveManagerConstructionData[(int)TownName.England13] == null)
                    {
                        // Like England7, it passes a one-element default-valued vehicle array
                        // followed by 10f and 20.
                        waveManagerConstructionData[(int)TownName.England13] = new WaveManagerConstructionData(
                            new EnemyProjectileType[]
                            {
                                EnemyProjectileType.Fireball,
                                EnemyProjectileType.Pumpkin,
                                EnemyProjectileType.Cannon_Ball,
                            },

                            new int[]
                            {
                                40,
                                10,
                                50
                            },

                            3.5f,
                            5f,

                            true,

                            //Vehicles
                            new ENEMY_VEHICLE_TYPE[1],
                            10f,
                            20,
                            1
                        );
                    }
                    break;
                // England14 lists only None as a projectile type.
                case TownName.England14:
                    if (waveManagerConstructionData[(int)TownName.England14] == null)
                    {
                        // It passes a one-element default vehicle array and ends with 7f, 12f and
                        // 3. No other table here uses 3 as its last argument.
                        waveManagerConstructionData[(int)TownName.England14] = new WaveManagerConstructionData(
                            new EnemyProjectileType[]
                            {
                                EnemyProjectileType.None
                            },

                            new int[]
                            {
                                0,
                            },

                            1,
                            2f,

                            true,

                            //Vehicles
                            new ENEMY_VEHICLE_TYPE[1],
                            7f,
                            12f,
                            3
                        );
                    }
                    break;
                // England15 caches a Bomb-only table with a kraken tentacle, and a Dog and Cat
                // table can replace it for one wave.
                case TownName.England15:
                    if (waveManagerConstructionData[(int)TownName.England15] == null)
                    {
                        // Its first two numbers, 5 and 10f, are paired with 8f, 12f and a final 2
                        // after the vehicle list.
                        waveManagerConstructionData[(int)TownName.England15] = new WaveManagerConstructionData(
                            new EnemyProjectileType[]
                            {
                                EnemyProjectileType.Bomb,
                            },

                            new int[]
                            {
                               0,
                            },

                            5,
                            10f,

                            true,

                            //Vehicles
                            new ENEMY_VEHICLE_TYPE[]
                            { ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_KRAKEN_TENTACLE },
                            8f,
                            12f,
                            2
                        );
                    }
                    // Same wave-1 rule as England3: the override is used only while CurrentWave is
                    // 1, and any other wave copies the cached Bomb table.
                    if (WaveWrapManager.CurrentWave == 1)
                    {
                        DisableAddingPorjectiles = true;
                        // Dog and Cat are weighted 50 and 50. This object is built on each
                        // qualifying call and is not kept in the cache.
                        projectileData = new WaveManagerConstructionData(
                         new EnemyProjectileType[]
                         {
                                EnemyProjectileType.Dog,
                                EnemyProjectileType.Cat
                         },

                         new int[]
                         {
                                50,
                                50,
                         },

                         2.5f,
                         4f,

                         true,

                         //Vehicles
                         new ENEMY_VEHICLE_TYPE[]
                         { ENEMY_VEHICLE_TYPE.NONE },
                         4,
                         10f,
                         1
                         );
                    }
                    break;
                // England16 caches a table whose projectile type is None and whose vehicle is a
                // griffin.
                case TownName.England16:
                    if (waveManagerConstructionData[(int)TownName.England16] == null)
                    {
                        // After the vehicle list it passes 2f, 3 and 5. The final 5 is the largest
                        // last argument of any table in this method.
                        waveManagerConstructionData[(int)TownName.England16] = new WaveManagerConstructionData(
                            new EnemyProjectileType[]
                            {
                                EnemyProjectileType.None
                            },

                            new int[]
                            {
                                0,
                            },

                            3,
                            5f,

                            true,

                            //Vehicles
                            new ENEMY_VEHICLE_TYPE[]
                            { ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_GRIFFIN },
                            2f,
                            3,
                            5
                        );
                    }
                    // Unlike England3 and England15, this override applies in wave 2. Every other
                    // wave, including wave 1, copies the griffin table.
                    if(WaveWrapManager.CurrentWave == 2)
                    {
                        DisableAddingPorjectiles = true;
                        // GhostWisp alone, paired with 0, is rebuilt on each qualifying call and
                        // never cached.
                        projectileData = new WaveManagerConstructionData(
                         new EnemyProjectileType[]
                         {
                                EnemyProjectileType.GhostWisp
                         },
                         new int[]
                         {
                            0,
                         },
                         2,
                         3.5f,
                         true,
                         //Vehicles
                         new ENEMY_VEHICLE_TYPE[]
                         { ENEMY_VEHICLE_TYPE.NONE },
                         4,
                         10f,
                         1
                         );
                    }
                    
                    break;
                // England17 weights Meteor, Bee_Hive and Sheep at 40, 40 and 20.
                case TownName.England17:
                    if (waveManagerConstructionData[(int)TownName.England17] == null)
                    {
                        waveManagerConstructionData[(int)TownName.England17] = new WaveManagerConstructionData(
                            new EnemyProjectileType[]
                            {
                              EnemyProjectileType.Meteor,
                              EnemyProjectileType.Bee_Hive,
                              EnemyProjectileType.Sheep
                            },

                            new int[]
                            {
                                40,
                                40,
                                20
                            },

                            2.5f,
                            6f,

                            true,

                            //Vehicles
                            new ENEMY_VEHICLE_TYPE[]
                            { ENEMY_VEHICLE_TYPE.NONE },
                            4,
                            10f,
                            1
                        );
                    }
                    break;
                // England18 has a purple dragon as its vehicle.
                case TownName.England18:
                    if (waveManagerConstructionData[(int)TownName.England18] == null)
                    {
                        // new EnemyProjectileType[1] gives one element holding the enum's default
                        // value, so the projectile entry is whichever member has the value zero
                        // rather than a type named in the code.
                        waveManagerConstructionData[(int)TownName.England18] = new WaveManagerConstructionData(
                            new EnemyProjectileType[1],

                            new int[]
                            {
                                0,
                            },

                            5,
                            8f,

                            true,

                            //Vehicles
                            new ENEMY_VEHICLE_TYPE[]
                            { ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_PURPLE_DRAGON },
                            3f,
                            10f,
                            1
                        );
                    }
                    break;
                // England19 splits Bomb and Meteor 50 and 50 and adds a purple dragon followed by
                // 6 and 15f.
                case TownName.England19:
                    if (waveManagerConstructionData[(int)TownName.England19] == null)
                    {
                        waveManagerConstructionData[(int)TownName.England19] = new WaveManagerConstructionData(
                            new EnemyProjectileType[]
                            {
                                EnemyProjectileType.Bomb,
                                EnemyProjectileType.Meteor,
                            },

                            new int[]
                            {
                                50,
                                50,
                            },

                            5,
                            7f,

                            true,

                            //Vehicles
                            new ENEMY_VEHICLE_TYPE[]
                            { ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_PURPLE_DRAGON },
                            6,
                            15f,
                            1
                        );
                    }
                    break;
                // England20 weights Flaming_Arrow at 80 and Spike_Ball at 20 and adds a unicorn
                // followed by 15 and 25f.
                case TownName.England20:
                    if (waveManagerConstructionData[(int)TownName.England20] == null)
                    {
                        waveManagerConstructionData[(int)TownName.England20] = new WaveManagerConstructionData(
                            new EnemyProjectileType[]
                            {
                                EnemyProjectileType.Flaming_Arrow,
                                EnemyProjectileType.Spike_Ball
                            },

                            new int[]
                            {
                                80,
                                20,
                            },

                            3.5f,
                            5f,

                            true,

                            //Vehicles
                            new ENEMY_VEHICLE_TYPE[]
                            { ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_UNICORN },
                            15,
                            25f,
                            1
                        );
                    }
                    break;
                // England21 uses the same vehicle arguments as England20 (unicorn, 15, 25f, 1).
                // Its types are Flaming_Arrow and Meteor at 50 each, and its first two numbers are
                // 2 and 6f.
                case TownName.England21:
                    if (waveManagerConstructionData[(int)TownName.England21] == null)
                    {
                        waveManagerConstructionData[(int)TownName.England21] = new WaveManagerConstructionData(
                            new EnemyProjectileType[]
                            {
                                EnemyProjectileType.Flaming_Arrow,
                                EnemyProjectileType.Meteor,
                            },

                            new int[]
                            {
                                50,
                                50,
                            },

                            2,
                            6f,

                            true,

                            //Vehicles
                            new ENEMY_VEHICLE_TYPE[]
                            { ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_UNICORN },
                            15,
                            25f,
                            1
                        );
                    }
                    break;
                // England22 weights Cow, Sheep and Chicken at 10, 45 and 45 and passes 1.8f and
                // 2.5f in the first two numeric slots.
                case TownName.England22:
                    if (waveManagerConstructionData[(int)TownName.England22] == null)
                    {
                        waveManagerConstructionData[(int)TownName.England22] = new WaveManagerConstructionData(
                            new EnemyProjectileType[]
                            {
                                EnemyProjectileType.Cow,
                                EnemyProjectileType.Sheep,
                                EnemyProjectileType.Chicken,
                            },

                            new int[]
                            {
                                10,
                                45,
                                45,
                            },

                            1.8f,
                            2.5f,

                            true,

                            //Vehicles
                            new ENEMY_VEHICLE_TYPE[]
                            { ENEMY_VEHICLE_TYPE.NONE },
                            4,
                            10f,
                            1
                        );
                    }
                    break;
                // England23 uses Meteor alone with 0 and a purple dragon, followed by 7, 9f and 1.
                case TownName.England23:
                    if (waveManagerConstructionData[(int)TownName.England23] == null)
                    {
                        waveManagerConstructionData[(int)TownName.England23] = new WaveManagerConstructionData(
                            new EnemyProjectileType[]
                            {
                                EnemyProjectileType.Meteor,
                            },

                            new int[]
                            {
                                0,
                            },

                            4,
                            6f,

                            true,

                            //Vehicles
                            new ENEMY_VEHICLE_TYPE[]
                            { ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_PURPLE_DRAGON },
                            7,
                            9f,
                            1
                        );
                    }
                    break;
                // England24 builds every array in the length-only form: one default projectile,
                // one 0, and an empty vehicle array.
                case TownName.England24:
                    if (waveManagerConstructionData[(int)TownName.England24] == null)
                    {
                        // Apart from passing 1.5f where the France tables pass 1, this matches the
                        // France argument list exactly.
                        waveManagerConstructionData[(int)TownName.England24] = new WaveManagerConstructionData(
                            new EnemyProjectileType[1],

                            new int[1],

                            1.5f,
                            2f,

                            true,

                            //Vehicles
                            new ENEMY_VEHICLE_TYPE[0],
                            4,
                            10f,
                            1
                        );
                    }
                    break;
                // England25 also uses default-filled one-element projectile and int arrays.
                case TownName.England25:
                    if (waveManagerConstructionData[(int)TownName.England25] == null)
                    {
                        // Unlike England24, it adds a kraken tentacle followed by 7, 11f and 2.
                        waveManagerConstructionData[(int)TownName.England25] = new WaveManagerConstructionData(
                            new EnemyProjectileType[1],

                            new int[1],

                            3,
                            7f,

                            true,

                            //Vehicles
                            new ENEMY_VEHICLE_TYPE[]
                            { ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_KRAKEN_TENTACLE },
                            7,
                            11f,
                            2
                        );
                    }
                    break;
                #region France
                // All twenty-five France cases pass identical arguments: one default projectile, a
                // single 0, 1 and 2f, true, an empty vehicle array, 4, 10f and 1. Each town still
                // has its own cache slot and its own cached object, even though their contents
                // match.
                case TownName.France1:
                    // The France1 slot is filled on first request like any other town and
                    // afterwards serves only as the source passed to the copy constructor.
                    if (waveManagerConstructionData[(int)TownName.France1] == null)
                    {
                        waveManagerConstructionData[(int)TownName.France1] = new WaveManagerConstructionData(
                            new EnemyProjectileType[1],

                            new int[1],

                            1,
                            2f,

                            true,

                            //Vehicles
                            new ENEMY_VEHICLE_TYPE[0],
                            4,
                            10f,
                            1
                        );
                    }
                    break;
                case TownName.France2:
                    if (waveManagerConstructionData[(int)TownName.France2] == null)
                    {
                        waveManagerConstructionData[(int)TownName.France2] = new WaveManagerConstructionData(
                            new EnemyProjectileType[1],

                            new int[1],

                            1,
                            2f,

                            true,

                            //Vehicles
                            new ENEMY_VEHICLE_TYPE[0],
                            4,
                            10f,
                            1
                        );
                    }
                    break;
                case TownName.France3:
                    if (waveManagerConstructionData[(int)TownName.France3] == null)
                    {
                        waveManagerConstructionData[(int)TownName.France3] = new WaveManagerConstructionData(
                            new EnemyProjectileType[1],

                            new int[1],

                            1,
                            2f,

                            true,

                            //Vehicles
                            new ENEMY_VEHICLE_TYPE[0],
                            4,
                            10f,
                            1
                        );
                    }
                    break;

                case TownName.France4:
                    if (waveManagerConstructionData[(int)TownName.France4] == null)
                    {
                        waveManagerConstructionData[(int)TownName.France4] = new WaveManagerConstructionData(
                            new EnemyProjectileType[1],

                            new int[1],

                            1,
                            2f,

                            true,

                            //Vehicles
                            new ENEMY_VEHICLE_TYPE[0],
                            4,
                            10f,
                            1
                        );
                    }
                    break;

                case TownName.France5:
                    if (waveManagerConstructionData[(int)TownName.France5] == null)
                    {
                        waveManagerConstructionData[(int)TownName.France5] = new WaveManagerConstructionData(
                            new EnemyProjectileType[1],

                            new int[1],

                            1,
                            2f,

                            true,

                            //Vehicles
                            new ENEMY_VEHICLE_TYPE[0],
                            4,
                            10f,
                            1
                        );
                    }
                    break;

                case TownName.France6:
                    if (waveManagerConstructionData[(int)TownName.France6] == null)
                    {
                        waveManagerConstructionData[(int)TownName.France6] = new WaveManagerConstructionData(
                            new EnemyProjectileType[1],

                            new int[1],

                            1,
                            2f,

                            true,

                            //Vehicles
                            new ENEMY_VEHICLE_TYPE[0],
                            4,
                            10f,
                            1
                        );
                    }
                    break;

                case TownName.France7:
                    if (waveManagerConstructionData[(int)TownName.France7] == null)
                    {
                        waveManagerConstructionData[(int)TownName.France7] = new WaveManagerConstructionData(
                            new EnemyProjectileType[1],

                            new int[1],

                            1,
                            2f,

                            true,

                            //Vehicles
                            new ENEMY_VEHICLE_TYPE[0],
                            4,
                            10f,
                            1
                        );
                    }
                    break;

                case TownName.France8:
                    if (waveManagerConstructionData[(int)TownName.France8] == null)
                    {
                        waveManagerConstructionData[(int)TownName.France8] = new WaveManagerConstructionData(
                            new EnemyProjectileType[1],

                            new int[1],

                            1,
                            2f,

                            true,

                            //Vehicles
                            new ENEMY_VEHICLE_TYPE[0],
                            4,
                            10f,
                            1
                        );
                    }
                    break;

                case TownName.France9:
                    if (waveManagerConstructionData[(int)TownName.France9] == null)
                    {
                        waveManagerConstructionData[(int)TownName.France9] = new WaveManagerConstructionData(
                            new EnemyProjectileType[1],

                            new int[1],

                            1,
                            2f,

                            true,

                            //Vehicles
                            new ENEMY_VEHICLE_TYPE[0],
                            4,
                            10f,
                            1
                        );
                    }
                    break;

                case TownName.France10:
                    if (waveManagerConstructionData[(int)TownName.France10] == null)
                    {
                        waveManagerConstructionData[(int)TownName.France10] = new WaveManagerConstructionData(
                            new EnemyProjectileType[1],

                            new int[1],

                            1,
                            2f,

                            true,

                            //Vehicles
                            new ENEMY_VEHICLE_TYPE[0],
                            4,
                            10f,
                            1
                        );
                    }
                    break;

                case TownName.France11:
                    if (waveManagerConstructionData[(int)TownName.France11] == null)
                    {
                        waveManagerConstructionData[(int)TownName.France11] = new WaveManagerConstructionData(
                            new EnemyProjectileType[1],

                            new int[1],

                            1,
                            2f,

                            true,

                            //Vehicles
                            new ENEMY_VEHICLE_TYPE[0],
                            4,
                            10f,
                            1
                        );
                    }
                    break;

                case TownName.France12:
                    if (waveManagerConstructionData[(int)TownName.France12] == null)
                    {
                        waveManagerConstructionData[(int)TownName.France12] = new WaveManagerConstructionData(
                            new EnemyProjectileType[1],

                            new int[1],

                            1,
                            2f,

                            true,

                            //Vehicles
                            new ENEMY_VEHICLE_TYPE[0],
                            4,
                            10f,
                            1
                        );
                    }
                    break;

                case TownName.France13:
                    if (waveManagerConstructionData[(int)TownName.France13] == null)
                    {
                        waveManagerConstructionData[(int)TownName.France13] = new WaveManagerConstructionData(
                            new EnemyProjectileType[1],

                            new int[1],

                            1,
                            2f,

                            true,

                            //Vehicles
                            new ENEMY_VEHICLE_TYPE[0],
                            4,
                            10f,
                            1
                        );
                    }
                    break;

                case TownName.France14:
                    if (waveManagerConstructionData[(int)TownName.France14] == null)
                    {
                        waveManagerConstructionData[(int)TownName.France14] = new WaveManagerConstructionData(
                            new EnemyProjectileType[1],

                            new int[1],

                            1,
                            2f,

                            true,

                            //Vehicles
                            new ENEMY_VEHICLE_TYPE[0],
                            4,
                            10f,
                            1
                        );
                    }
                    break;

                case TownName.France15:
                    if (waveManagerConstructionData[(int)TownName.France15] == null)
                    {
                        waveManagerConstructionData[(int)TownName.France15] = new WaveManagerConstructionData(
                            new EnemyProjectileType[1],

                            new int[1],

                            1,
                            2f,

                            true,

                            //Vehicles
                            new ENEMY_VEHICLE_TYPE[0],
                            4,
                            10f,
                            1
                        );
                    }
                    break;

                case TownName.France16:
                    if (waveManagerConstructionData[(int)TownName.France16] == null)
                    {
                        waveManagerConstructionData[(int)TownName.France16] = new WaveManagerConstructionData(
                            new EnemyProjectileType[1],

                            new int[1],

                            1,
                            2f,

                            true,

                            //Vehicles
                            new ENEMY_VEHICLE_TYPE[0],
                            4,
                            10f,
                            1
                        );
                    }
                    break;

                case TownName.France17:
                    if (waveManagerConstructionData[(int)TownName.France17] == null)
                    {
                        waveManagerConstructionData[(int)TownName.France17] = new WaveManagerConstructionData(
                            new EnemyProjectileType[1],

                            new int[1],

                            1,
                            2f,

                            true,

                            //Vehicles
                            new ENEMY_VEHICLE_TYPE[0],
                            4,
                            10f,
                            1
                        );
                    }
                    break;

                case TownName.France18:
                    if (waveManagerConstructionData[(int)TownName.France18] == null)
                    {
                        waveManagerConstructionData[(int)TownName.France18] = new WaveManagerConstructionData(
                            new EnemyProjectileType[1],

                            new int[1],

                            1,
                            2f,

                            true,

                            //Vehicles
                            new ENEMY_VEHICLE_TYPE[0],
                            4,
                            10f,
                            1
                        );
                    }
                    break;

                case TownName.France19:
                    if (waveManagerConstructionData[(int)TownName.France19] == null)
                    {
                        waveManagerConstructionData[(int)TownName.France19] = new WaveManagerConstructionData(
                            new EnemyProjectileType[1],

                            new int[1],

                            1,
                            2f,

                            true,

                            //Vehicles
                            new ENEMY_VEHICLE_TYPE[0],
                            4,
                            10f,
                            1
                        );
                    }
                    break;

                case TownName.France20:
                    if (waveManagerConstructionData[(int)TownName.France20] == null)
                    {
                        waveManagerConstructionData[(int)TownName.France20] = new WaveManagerConstructionData(
                            new EnemyProjectileType[1],

                            new int[1],

                            1,
                            2f,

                            true,

                            //Vehicles
                            new ENEMY_VEHICLE_TYPE[0],
                            4,
                            10f,
                            1
                        );
                    }
                    break;

                case TownName.France21:
                    if (waveManagerConstructionData[(int)TownName.France21] == null)
                    {
                        waveManagerConstructionData[(int)TownName.France21] = new WaveManagerConstructionData(
                            new EnemyProjectileType[1],

                            new int[1],

                            1,
                            2f,

                            true,

                            //Vehicles
                            new ENEMY_VEHICLE_TYPE[0],
                            4,
                            10f,
                            1
                        );
                    }
                    break;

                case TownName.France22:
                    if (waveManagerConstructionData[(int)TownName.France22] == null)
                    {
                        waveManagerConstructionData[(int)TownName.France22] = new WaveManagerConstructionData(
                            new EnemyProjectileType[1],

                            new int[1],

                            1,
                            2f,

                            true,

                            //Vehicles
                            new ENEMY_VEHICLE_TYPE[0],
                            4,
                            10f,
                            1
                        );
                    }
                    break;

                case TownName.France23:
                    if (waveManagerConstructionData[(int)TownName.France23] == null)
                    {
                        waveManagerConstructionData[(int)TownName.France23] = new WaveManagerConstructionData(
                            new EnemyProjectileType[1],

                            new int[1],

                            1,
                            2f,

                            true,

                            //Vehicles
                            new ENEMY_VEHICLE_TYPE[0],
                            4,
                            10f,
                            1
                        );
                    }
                    break;

                case TownName.France24:
                    if (waveManagerConstructionData[(int)TownName.France24] == null)
                    {
                        waveManagerConstructionData[(int)TownName.France24] = new WaveManagerConstructionData(
                            new EnemyProjectileType[1],

                            new int[1],

                            1,
                            2f,

                            true,

                            //Vehicles
                            new ENEMY_VEHICLE_TYPE[0],
                            4,
                            10f,
                            1
                        );
                    }
                    break;

                // France25 is the last case and also the highest valid index in the cache, because
                // the array length is (int)TownName.France25 + 1.
                case TownName.France25:
                    if (waveManagerConstructionData[(int)TownName.France25] == null)
                    {
                        waveManagerConstructionData[(int)TownName.France25] = new WaveManagerConstructionData(
                            new EnemyProjectileType[1],

                            new int[1],

                            1,
                            2f,

                            true,

                            //Vehicles
                            new ENEMY_VEHICLE_TYPE[0],
                            4,
                            10f,
                            1
                        );
                    }
                    break;
                }
                #endregion
            // The value returned is always a new instance made by the copy constructor, never the
            // cache slot or the projectileData object itself.
            WaveManagerConstructionData Projectiledata;
            // True only when one of the three wave-specific branches ran, for England3 or
            // England15 in wave 1 or England16 in wave 2. Every other town and wave uses the
            // cached base entry.
            if (DisableAddingPorjectiles)
            {
                // projectileData cannot be null here, because every branch that raises the flag
                // assigns it just after.
                Projectiledata = new WaveManagerConstructionData(projectileData);
            }
            else
            {
                // For every town with a case, the switch has already filled this slot. A town
                // without a case would reach this point with a null slot, and one numbered above
                // France25 would index outside the array and throw IndexOutOfRangeException.
                Projectiledata = new WaveManagerConstructionData(waveManagerConstructionData[(int)townname]);
            }
            
            // ModifyForThisStage is called on the newly constructed object, not on the cache slot
            // or the override object, so the changes it makes are applied to what this call
            // returns.
            Projectiledata.ModifyForThisStage();
            return Projectiledata;
        }

        /// <summary>
        /// Records a town change made elsewhere: it stores the town, raises NewTownSpawned and may
        /// change the projectile type. Unlike InitializeEnemyProjectilesWaveData it does not look
        /// at the route, and it neither reads nor clears the wave cache.
        /// </summary>
        internal static void NewTownHasSpawned(TownName townname)
        {
            currenttown = townname;
            // Raised after currenttown is updated, so code that checks the flag finds the new town
            // already stored.
            NewTownSpawned = true;
            // Only England2 changes the projectile type, to Fireball. Every other town leaves
            // CurrentPorjectileType unchanged, so Fireball carries into later towns until
            // something else assigns the field.
            switch (townname)
            {
                case TownName.England2:
                    CurrentPorjectileType = EnemyProjectileType.Fireball;
                    break;
                default:
                    break;
            }
        }
    }
}
