/*
 * Builds the combat numbers for an enemy group in a land battle. The static entry point picks
 * three base factors by unit kind and scales them by group size and a land-battle multiplier
 * through SetUnit. It then raises the result by 30% unless the game is on wave 0 and a route with
 * an index below 5. Both scaling steps read live static values from TownMenu.World.WaveWrapManager
 * and RouteSelectionManager. The same call can therefore return different numbers as the wave or
 * the chosen route changes, so these values must be set before calling. Each call returns a fresh
 * GenericAttackUnit.
 */
using FendeMex.BeachBattle.BattleSimulator;

namespace FendeMex.LandBattles.landBattleEnemyData.UnitTypes
{
    class LandBattleUnitStrength
    {
        /// <summary>
        /// NumberOfUnits scales all three stats linearly. A count of 0 gives zero for every listed
        /// kind, and a negative count gives negative stats, because nothing here checks the range.
        /// </summary>
        internal static GenericAttackUnit GetLandBattleUnitSTrength(LandBattleEnemyUnit unittoget,int NumberOfUnits)
        {
            // Kinds that reach the default case keep whatever the parameterless GenericAttackUnit
            // constructor sets. Those values can still be multiplied by 1.3 further down.
            GenericAttackUnit gn = new GenericAttackUnit();

            // Each case passes factors in the order damage, critical, evade, matching SetUnit's
            // parameter order rather than the order of the fields it writes. Swapping the second
            // and third arguments would silently swap critical and evade.
            switch (unittoget)
            {
                case LandBattleEnemyUnit.SimpleTownVillagers:
                    // Example with 5 units and a land-battle multiplier of 1: each stat is 0.1 × 5
                    // × 1 × 10 = 5, or 6.5 after the wave increase below.
                    SetUnit(0.1f, 0.1f, 0.1f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.TestVillagers_ZeroHealth:
                    // Zero factors make all three stats 0 for any unit count and any multiplier.
                    // The later 1.3 scaling leaves them at 0 too.
                    SetUnit(0, 0, 0, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.FirstTownVillageBoss:
                    SetUnit(0.1f, 0.1f, 0.1f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.SimpleTownVillagers3:
                    SetUnit(0.2f, 0.1f, 0.2f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.ForestDwellers:
                    SetUnit(0.1f, 0.2f, 0.2f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.SimpleTownVillagers2:
                    SetUnit(0.1f, 0.2f, 0.2f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.SecondTownForestBoss://Blue Forest Mage
                    SetUnit(0.1f, 0.6f, 0.3f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.CaptainToad://blue castle
                    // Evade at 1.8 is well above this kind's damage and critical factors. With 10
                    // units and a multiplier of 1, evade becomes 180 against 20 damage.
                    SetUnit(0.2f, 0.4f, 1.8f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.BlueCastleKnights:
                    SetUnit(0.2f, 0.2f, 0.3f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.CowWhisperer://desert
                    SetUnit(0.2f, 0.3f, 0.2f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.DesertDwellers:
                    SetUnit(0.2f, 0.3f, 0.1f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.RedCastleKnights:
                    SetUnit(0.3f, 0.2f, 0.5f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.AntHillVillagers://farming
                    SetUnit(0.3f, 0.3f, 0.3f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.GoldenCastleKnights:
                    SetUnit(0.1f, 0.1f, 0.4f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.ValkyrieTribe:
                    SetUnit(0.1f, 0.4f, 0.2f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.FlowerVillagers://field
                    SetUnit(0.2f, 0.5f, 0.1f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.NeolithicVillagers:
                    SetUnit(0.3f, 0.5f, 0.3f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.NeolithicVillagers2:
                    SetUnit(0.4f, 0.4f, 0.5f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.CastleKnights01:
                    SetUnit(0.3f, 0.5f, 0.3f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.DesertCastleGuards:
                    SetUnit(0.4f, 0.5f, 0.3f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.MadBull:
                    // MadBull uses the same factors as BlueCastleKnights, but the rows are
                    // independent, so changing one does not change the other.
                    SetUnit(0.2f, 0.2f, 0.3f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.CastleKnights03:
                    SetUnit(0.4f, 0.4f, 0.5f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.ForestDwellers2:
                    SetUnit(0.4f, 0.5f, 0.3f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.EskimoVillagers:
                    SetUnit(0.4f, 0.5f, 0.3f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.SkyVillagers:
                    SetUnit(0.7f, 0.1f, 0.1f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.TeepeeVillagers:
                    SetUnit(0.5f, 0.1f, 0.2f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.ShrineVillagers:
                    SetUnit(0.3f, 0.5f, 0.4f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.CastleKnights02:
                    SetUnit(0.5f, 0.4f, 0.3f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.SilverGoldCastleKnights:
                    SetUnit(0.1f, 0.6f, 0.4f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.BlackHornVillagers:
                    SetUnit(0.5f, 0.5f, 0.3f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.ValkyrieLeader:
                    SetUnit(0.2f, 0.8f, 0.8f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.Odysseus:
                    SetUnit(0.5f, 0.3f, 0.5f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.RedSiegeTowerCommander:
                    SetUnit(0.6f, 0.4f, 0.5f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.TreeMonster:
                    SetUnit(0.6f, 0.3f, 0.4f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.WheatTreeMonster:
                    SetUnit(0.5f, 0.4f, 0.5f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.BasicTrojanHorse:
                    SetUnit(0.5f, 0.7f, 0.4f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.BabySkyDragon:
                    SetUnit(1f, 0.2f, 0.2f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.MadBullWithArmor:
                    SetUnit(0.9f, 0.6f, 0.8f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.BasicCanon:
                    // A critical factor of 0 gives this kind no critical value at any count, even
                    // after the 1.3 scaling.
                    SetUnit(1f, 0f, 0.5f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.DarkTreeMonster:
                    SetUnit(1.2f, 0.4f, 1.6f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.Troll:
                    SetUnit(0.9f, 1.1f, 1.2f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.HorusWithHorses:
                    SetUnit(1.5f, 0.7f, 0.5f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.WarDog:
                    SetUnit(1.4f, 0.4f, 1.5f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.WinterTroll:
                    SetUnit(2.5f, 0.5f, 1.5f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.GiantRedCastleSiegeTower:
                    SetUnit(1f, 2.5f, 3f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.SandWorm:
                    SetUnit(1.3f, 0.8f, 1.5f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.BabyHoggly:
                    SetUnit(2f, 1f, 2.3f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.AdvancedCannon:
                    SetUnit(0.8f, 2f, 1f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.StationaryCannon:
                    SetUnit(1.6f, 1f, 1.4f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.StationaryDragonCannon:
                    SetUnit(3f, 1f, 0.5f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.GrassSiegeMachine:
                    SetUnit(4f, 0.2f, 2f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.StoneMonster:
                    SetUnit(2.5f, 0.5f, 3f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.WarDogWithArmor:
                    SetUnit(1.8f, 1.8f, 1.8f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.GiantBlueCastleSiegeTower:
                    SetUnit(1f, 3f, 1.5f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.ForestTribalLeader:
                    SetUnit(2.2f, 1f, 1f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.NeolithicTownHero:
                    SetUnit(0.8f, 1f, 0.2f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.BlueSkyDragon:
                    SetUnit(5f, 0.1f, 0.5f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.BlackHornLeaderWithHoggly:
                    SetUnit(2.5f, 3.5f, 2f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.Sasquash:
                    SetUnit(3f, 2.5f, 3.2f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.FireTrojanHorse:
                    SetUnit(4.5f, 1f, 3f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.GiantCannonMonsmeg:
                    SetUnit(6f, 0.5f, 3f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.GiantQueenBee:
                    SetUnit(5f, 1f, 5.5f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.WhiteDragon:
                    SetUnit(3.5f, 4f, 1f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.Yeti:
                    // Yeti and MooseBoss share identical factors, set in separate cases.
                    SetUnit(5.5f, 2f, 5.7f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.FlyingWolf:
                    SetUnit(5f, 2f, 2f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.NeolithicTownHero2:
                    SetUnit(1f, 0.2f, 0.2f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.SummonedSpiritHugin:
                    SetUnit(1.3f, 1.8f, 0.1f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.SummonedSpiritMunin:
                    SetUnit(1.8f, 1.3f, 0.1f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.GoldenCastleCommander:
                    SetUnit(1f, 0.5f, 3f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.DwarfKnightBoss:
                    SetUnit(5f, 0.5f, 3f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.AntHillBoss:
                    SetUnit(1f, 1.5f, 1f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.GhostVillagers:
                    SetUnit(0.4f, 0.5f, 0.3f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.DesertImp:
                    SetUnit(0.2f, 0.3f, 0.1f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.AngryDesertImp:
                    SetUnit(0.4f, 0.5f, 0.3f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.Ben:
                    SetUnit(0.5f, 0.7f, 2.8f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.GhostBoss:
                    SetUnit(2f, 2f, 1f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.NatAndHrimFaxi:
                    // NatAndHrimFaxi has the largest damage factor in the table, 6.5. One unit at
                    // a multiplier of 1 gives 65 damage before the wave increase.
                    SetUnit(6.5f, 1.2f, 1f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.SnowVillagers:
                    SetUnit(0.4f, 0.5f, 0.3f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.MooseBoss:
                    SetUnit(5.5f, 2f, 5.7f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.Buzzo:
                    SetUnit(0.2f, 0.5f, 0.1f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.Triclops:
                    SetUnit(0.1f, 0.6f, 0.4f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.OtakuHunter:
                    SetUnit(2f, 1f, 2.8f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.Destruktor:
                    SetUnit(2f, 0.8f, 1f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.Cacodemon:
                    SetUnit(1.5f, 1f, 0.8f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.BocBoc:
                    SetUnit(4.5f, 1f, 5f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.MonsterBreeder:
                    SetUnit(3f, 0.5f, 3f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.TinyDiceAdventurer:
                    SetUnit(4f, 1.6f, 2.5f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.FlamingMonkeys:
                    SetUnit(0.1f, 0.2f, 0.4f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.PoopMonkeys:
                    SetUnit(0.2f, 0.2f, 0.4f, ref gn, NumberOfUnits);
                    break;
                case LandBattleEnemyUnit.PlantationOwner:
                    SetUnit(0.4f, 3f, 0.1f, ref gn, NumberOfUnits);
                    break;
                    // Unlisted kinds skip SetUnit completely, so neither NumberOfUnits nor the
                    // land-battle multiplier affects their stats.
                    default:
                    break;
            }

            // Only wave 0 combined with a route whose integer value is below 5 leaves the stats
            // unscaled. Wave 0 with route 5 or higher, or any other wave, falls to the else
            // branch.
            if ((TownMenu.World.WaveWrapManager.CurrentWave == 0) && ((int)TownMenu.RoutePicker.RouteSelectionManager.currentlyselectedRoute < 5))
            { }
            else
            {
                // The same factor is applied to all three stats after SetUnit. Example: a damage
                // of 5 from SetUnit becomes 6.5, and a critical of 0 stays 0.
                float multiplierForwave = 1.3f;
                gn.AttackDmg *= multiplierForwave;
                gn.Evade *= multiplierForwave;
                gn.Critical *= multiplierForwave;


            }

            // The returned unit holds the final values with both the count scaling and any wave
            // scaling already applied.
            return gn;
        }
        /// <summary>
        /// helper to set the unit
        /// </summary>
        private static void SetUnit(float Damage, float Crit, float Evade, ref GenericAttackUnit gn, int CountOfThisUnitType)
        {

            // Each stat is factor × unit count × HealthMultiplierForLandBattles × 10, read at call
            // time. Example: factor 0.2, 3 units and a multiplier of 2 give 0.2 × 3 × 2 × 10 = 12.
            // All three fields are overwritten, so calling this twice keeps only the second set.
            gn.AttackDmg = Damage * CountOfThisUnitType * TownMenu.World.WaveWrapManager.HealthMultiplierForLandBattles * 10f; ;
            // The Crit argument goes into Critical and the Evade argument into Evade, using the
            // same scaling chain as damage.
            gn.Critical = Crit * CountOfThisUnitType * TownMenu.World.WaveWrapManager.HealthMultiplierForLandBattles * 10f; ;
            gn.Evade = Evade * CountOfThisUnitType * TownMenu.World.WaveWrapManager.HealthMultiplierForLandBattles * 10f;


        }
    }
}
