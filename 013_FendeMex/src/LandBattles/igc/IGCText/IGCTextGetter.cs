/*
 * Routes a land-battle enemy unit type to the dialogue class for that unit and passes back its
 * cut-scene lines. The caller's list travels by ref into the chosen class's GetCutSceneDialogue,
 * which can replace it with a new one. The bool result says whether lines were produced. The out
 * flag marks the four unit types whose lines count as short. Any unit type without a case yields
 * false, a false flag and the caller's list untouched.
 */
using System.Collections.Generic;
using FendeMex.LandBattles.igc;

namespace FendeMex.LandBattles.igc.IGCText
{
    class IGCTextGetter
    {
        /// <summary>
        /// The player argument is forwarded unchanged to the chosen dialogue class; only the unit
        /// type decides which class runs. IsShortLine depends on the unit type alone, not on
        /// whether any lines came back.
        /// </summary>
        internal static bool DoesThisBossHaveAnIGC(FendeMex.LandBattles.landBattleEnemyData.UnitTypes.LandBattleEnemyUnit unittype, ref List<string> TextToSay, Player player, out bool IsShortLine)
        {
            // This stays false for any unit type without a case, which tells the caller there is
            // no cut-scene dialogue.
            bool RetVal = false;
            // An out parameter must be assigned on every path before return. Setting it first
            // covers unmatched types and every case that does not mark a short line.
            IsShortLine = false;
            // Exactly one case runs, or none. When none matches, TextToSay keeps whatever the
            // caller passed in, so callers should check the return value before reading the list.
            switch (unittype)
            {
                case FendeMex.LandBattles.landBattleEnemyData.UnitTypes.LandBattleEnemyUnit.FirstTownVillageBoss:
                    {
                        // Passing by ref lets the dialogue class swap in its own new list, which
                        // then becomes the caller's list.
                        RetVal = FirstBoss.GetCutSceneDialogue(ref TextToSay, player);
                        break;
                    }

                case FendeMex.LandBattles.landBattleEnemyData.UnitTypes.LandBattleEnemyUnit.SecondTownForestBoss:
                    {
                        RetVal = SecondTownForestBoss.GetCutSceneDialogue(ref TextToSay, player);
                        break;
                    }
                case FendeMex.LandBattles.landBattleEnemyData.UnitTypes.LandBattleEnemyUnit.CowWhisperer:
                    {
                        RetVal = CowWhisperer.GetCutSceneDialogue(ref TextToSay, player);
                        break;
                    }
                case FendeMex.LandBattles.landBattleEnemyData.UnitTypes.LandBattleEnemyUnit.Odysseus:
                    {
                        RetVal = Odysseus.GetCutSceneDialogue(ref TextToSay, player);
                        break;
                    }
                case FendeMex.LandBattles.landBattleEnemyData.UnitTypes.LandBattleEnemyUnit.RedSiegeTowerCommander:
                    {
                        RetVal = RedSiegeTowerCommander.GetCutSceneDialogue(ref TextToSay, player);
                        break;
                    }
                case FendeMex.LandBattles.landBattleEnemyData.UnitTypes.LandBattleEnemyUnit.ValkyrieLeader:
                    {
                        RetVal = ValkyrieLeader.GetCutSceneDialogue(ref TextToSay, player);
                        break;
                    }
                case FendeMex.LandBattles.landBattleEnemyData.UnitTypes.LandBattleEnemyUnit.CaptainToad:
                    {
                        RetVal = ToadBoss.GetCutSceneDialogue(ref TextToSay, player);
                        break;
                    }

                case FendeMex.LandBattles.landBattleEnemyData.UnitTypes.LandBattleEnemyUnit.HorusWithHorses:
                    {
                        RetVal = HorusWithHorses.GetCutSceneDialogue(ref TextToSay, player);
                        break;
                    }
                case FendeMex.LandBattles.landBattleEnemyData.UnitTypes.LandBattleEnemyUnit.Ben:
                    {
                        RetVal = Ben.GetCutSceneDialogue(ref TextToSay, player);
                        break;
                    }
                case FendeMex.LandBattles.landBattleEnemyData.UnitTypes.LandBattleEnemyUnit.AntHillBoss:
                    {
                        RetVal = AntHillBoss.GetCutSceneDialogue(ref TextToSay, player);
                        break;
                    }
                case FendeMex.LandBattles.landBattleEnemyData.UnitTypes.LandBattleEnemyUnit.Sasquash:
                    {
                        // The Sasquash enum member is handled by the Sasquatch class. The
                        // spellings differ, so a search by one name will not find the other.
                        RetVal = Sasquatch.GetCutSceneDialogue(ref TextToSay, player);
                        break;
                    }
                case FendeMex.LandBattles.landBattleEnemyData.UnitTypes.LandBattleEnemyUnit.GhostBoss:
                    {
                        RetVal = GhostVikingBoss.GetCutSceneDialogue(ref TextToSay, player);
                        break;
                    }

                case FendeMex.LandBattles.landBattleEnemyData.UnitTypes.LandBattleEnemyUnit.ForestTribalLeader:
                    {
                        RetVal = TribaleDwellerBoss.GetCutSceneDialogue(ref TextToSay, player);
                        break;
                    }

                case FendeMex.LandBattles.landBattleEnemyData.UnitTypes.LandBattleEnemyUnit.TinyDiceAdventurer:
                    {
                        RetVal = TinyDiceAdventurer.GetCutSceneDialogue(ref TextToSay, player);
                        break;
                    }
                case FendeMex.LandBattles.landBattleEnemyData.UnitTypes.LandBattleEnemyUnit.BlueCastleKnights:
                    {
                        RetVal = BlueCastleKnights.GetCutSceneDialogue(ref TextToSay, player);
                        // This is set after the call and regardless of its result, so this type is
                        // flagged short even if no lines come back.
                        IsShortLine = true;
                        break;
                    }
                case FendeMex.LandBattles.landBattleEnemyData.UnitTypes.LandBattleEnemyUnit.GiantQueenBee:
                    {
                        RetVal = GiantQueenBee.GetCutSceneDialogue(ref TextToSay, player);
                        break;
                    }
                case FendeMex.LandBattles.landBattleEnemyData.UnitTypes.LandBattleEnemyUnit.CastleKnights01:
                    {
                        RetVal = CastleKnights01.GetCutSceneDialogue(ref TextToSay, player);
                        // This is the second of the four types flagged short. The flag is set
                        // whatever the dialogue call returned.
                        IsShortLine = true;
                        break;
                    }
                case FendeMex.LandBattles.landBattleEnemyData.UnitTypes.LandBattleEnemyUnit.BlueSkyDragon:
                    {
                        RetVal = BlueSkyDragon.GetCutSceneDialogue(ref TextToSay, player);
                        break;
                    }
                case FendeMex.LandBattles.landBattleEnemyData.UnitTypes.LandBattleEnemyUnit.NatAndHrimFaxi:
                    {
                        RetVal = NatAndHrimFaxi.GetCutSceneDialogue(ref TextToSay, player);
                        break;
                    }
                case FendeMex.LandBattles.landBattleEnemyData.UnitTypes.LandBattleEnemyUnit.WhiteDragon:
                    {
                        RetVal = WhiteDragon.GetCutSceneDialogue(ref TextToSay, player);
                        break;
                    }
                case FendeMex.LandBattles.landBattleEnemyData.UnitTypes.LandBattleEnemyUnit.GoldenCastleCommander:
                    {
                        RetVal = GoldenCastleCommander.GetCutSceneDialogue(ref TextToSay, player);
                        break;
                    }
                case FendeMex.LandBattles.landBattleEnemyData.UnitTypes.LandBattleEnemyUnit.MooseBoss:
                    {
                        RetVal = MooseBoss.GetCutSceneDialogue(ref TextToSay, player);
                        break;
                    }
                case FendeMex.LandBattles.landBattleEnemyData.UnitTypes.LandBattleEnemyUnit.Yeti:
                    {
                        RetVal = Yeti.GetCutSceneDialogue(ref TextToSay, player);
                        break;
                    }
                case FendeMex.LandBattles.landBattleEnemyData.UnitTypes.LandBattleEnemyUnit.DwarfKnightBoss:
                    {
                        RetVal = DwarfKnightBoss.GetCutSceneDialogue(ref TextToSay, player);
                        break;
                    }
                case FendeMex.LandBattles.landBattleEnemyData.UnitTypes.LandBattleEnemyUnit.SilverGoldCastleKnights:
                    {
                        RetVal = SilverGoldCastleKnights.GetCutSceneDialogue(ref TextToSay, player);
                        // This is the third short-line type. The flag is independent of RetVal.
                        IsShortLine = true;
                        break;
                    }
                case FendeMex.LandBattles.landBattleEnemyData.UnitTypes.LandBattleEnemyUnit.TeepeeVillagers:
                    {
                        RetVal = TeepeeVillagers.GetCutSceneDialogue(ref TextToSay, player);
                        // This is the fourth short-line type. Adding a new short type means
                        // setting the flag in its case in the same way.
                        IsShortLine = true;
                        break;
                    }
                case FendeMex.LandBattles.landBattleEnemyData.UnitTypes.LandBattleEnemyUnit.MonsterBreeder:
                    {
                        RetVal = MonsterBreeder.GetCutSceneDialogue(ref TextToSay, player);
                        break;
                    }
                case FendeMex.LandBattles.landBattleEnemyData.UnitTypes.LandBattleEnemyUnit.NeolithicTownHero:
                    {
                        RetVal = NeolithicTownHero.GetCutSceneDialogue(ref TextToSay, player);
                        break;
                    }
                case FendeMex.LandBattles.landBattleEnemyData.UnitTypes.LandBattleEnemyUnit.BlackHornLeaderWithHoggly:
                    {
                        RetVal = BlackHornLeaderWithHoggly.GetCutSceneDialogue(ref TextToSay, player);
                        break;
                    }
                case FendeMex.LandBattles.landBattleEnemyData.UnitTypes.LandBattleEnemyUnit.NeolithicTownHero2:
                    {
                        RetVal = NeolithicTownHero2.GetCutSceneDialogue(ref TextToSay, player);
                        break;
                    }
                case FendeMex.LandBattles.landBattleEnemyData.UnitTypes.LandBattleEnemyUnit.PlantationOwner:
                    {
                        RetVal = PlantationOwner.GetCutSceneDialogue(ref TextToSay, player);
                        break;
                    }
            }

            // True only when a matching dialogue class reported at least one line.
            return RetVal;
        }              
        
    }
}
