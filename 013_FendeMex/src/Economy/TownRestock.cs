/*
 * Scores how far a town has restocked since the player last raided it, from 0 to 5 stars, one star
 * per elapsed recharge period.
 */
using System;
using FendeMex.Game.World.Data;

namespace FendeMex.Economy
{
    class TownRestock
    {
        internal static int GetReplenishmentLevelOutOfFive(Player player, TownName townname,int Wave = 0)
        {
            int NumStars = 0;

            // A wave with no progress entry yields 0 stars; a town never raided in that wave
            // yields the full 5.
            if (player.trophy_andworldprogress.trophiesandprogress_FullWave.Count > Wave)
            {

                {

                    if (player.trophy_andworldprogress.trophiesandprogress_FullWave[Wave].NumberOfTimeseEachStageRaided[(int)townname] != 0)
                    {
                        bool ServerTimeNotFound = false;
                        DateTime dateTime = Game1.timemanager.GetDateTimeNow(out ServerTimeNotFound);

                        System.DateTime OlderTime = new System.DateTime(player.trophy_andworldprogress.trophiesandprogress_FullWave[Wave].relicstatuses[(int)townname].TimeOceanLastRaided);

                        // Steps from the last raid time, stored as ticks, one recharge period at a
                        // time, stopping at five stars. Example: 2 hours per star and a raid 3
                        // hours ago gives 2 stars, because the third step lands past now.
                        while (dateTime > OlderTime && NumStars < 5)
                        {
                            NumStars++;

                            OlderTime = OlderTime.AddHours(EconomyData.GetHoursForEachStarRechargeOnTown());

                        }

                    }
                    else
                    {
                        NumStars = 5;
                    }
                }
            }

            return NumStars;
        }
    }
}
