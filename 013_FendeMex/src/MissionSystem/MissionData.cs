/*
 * Rolls a new random daily mission for a player that differs from the current one. Players with no
 * PVP battles are steered toward the PVP mission on certain check-in days. The chosen type is then
 * handed to the player's mission setter for that type. The outer loop always finishes in one pass,
 * because found is set without any condition at the end.
 */
using SEngine;
using Microsoft.Xna.Framework;

namespace FendeMex.MissionSystem
{
    //used for storing all data that we can have, which is going to be random for daily missions.
    class MissionData
    {
        public void GetNewDailyMission(Player player)
        {
            // Seeding with the current mission makes the inner loop reroll at least once and stop
            // only on a type different from the current daily.
            MISSIONTYPE oldDailyMission = player.playermissions.Daily;

            bool found = false;
            while (!found)
            {
                while (player.playermissions.Daily == oldDailyMission)
                {
                    // Rnd.Next(0, 14) yields 0 through 13, which is cast directly to a mission
                    // type.
                    oldDailyMission = (MISSIONTYPE)(Game1.Rnd.Next(0, 14));
                }
                if (player.stats.PVPBattlesTotal == 0) //no pvp done yet, give it to the player.
                {
                    // A rolled PVP mission is kept as is; only other rolls can be swapped for the
                    // PVP mission.
                    if (oldDailyMission == MISSIONTYPE.PlayXPVPBattles)
                    {
                    }
                    else//any other quest it's going to be:
                    {
                        // Only check-in totals of 4, 8 and 12 pass, because the total must be
                        // divisible by 4, above 0 and below 13. A total of 0 or 16 keeps the
                        // rolled mission.
                        if ((player.checkInSystem.TotalUniqueDaysCheckedIn % 4 == 0) && (player.checkInSystem.TotalUniqueDaysCheckedIn < 13) && (player.checkInSystem.TotalUniqueDaysCheckedIn > 0))
                        {
                            oldDailyMission = MISSIONTYPE.PlayXPVPBattles;
                        }
                    }
                }
                switch (oldDailyMission)
                {
                    case MISSIONTYPE.RaidSpecificTown:
                        int TownCount;//if it's our most difficult town, we need to make sure they've done that town so many times before getting this mission.
                        int WorldIndex;
                        // TownCount and WorldIndex are filled through out parameters and passed
                        // straight on to SetRaidSpecificTown.
                        player.trophy_andworldprogress.GetStageToPlayForMissions(out TownCount, out WorldIndex, false);
                        player.playermissions.SetRaidSpecificTown(TownCount, WorldIndex);
                        break;
                    case MISSIONTYPE.RaidAnyTown:
                        player.playermissions.SetRaidAnyTown();
                        break;
                    case MISSIONTYPE.ReachSpeedOf:
                        player.playermissions.SetReachSpeedOf(player);
                        break;
                    case MISSIONTYPE.KillMonster:
                        break;
                    case MISSIONTYPE.PlayXPVPBattles:
                        player.playermissions.SetPVPRaid(player);
                        break;
                    case MISSIONTYPE.BuyXRecruits:
                        break;
                    case MISSIONTYPE.EquipeASpecificWeapon:
                        break;
                    case MISSIONTYPE.WinAnyLandBattle:
                        break;
                    case MISSIONTYPE.WinAspecificLandBattle:
                        break;
                    case MISSIONTYPE.SailPastXTownsinArowandDoARaid:
                        break;
                    case MISSIONTYPE.ChainSpeedBoostXTimes:
                        break;
                    case MISSIONTYPE.CollectXAmunitionTotal:
                        break;
                    case MISSIONTYPE.VisitTheCaveOfTime:
                        break;
                    case MISSIONTYPE.PerformASeaRaidWithHeroX:
                        break;
                    default:
                        break;
                }
                found = true;
            }
        }
    }
}
