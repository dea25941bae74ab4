/*
 * Produces the title and description strings shown for each route in the picker. The single-player
 * title comes from world layout data, keyed by the player's highest wave. The two mission routes
 * read mission slots 0 and 1 of the player's current missions. Multiplayer and world boss use
 * localized text, and mercenaries use literal text. Descriptions follow the same split. Any other
 * route shows a medal count against a total of 25 per full-wave progress entry.
 */
using SEngine.Localization;
using FendeMex.Game.World.Data;



namespace FendeMex.TownMenu.RoutePicker
{
    class RouteData
    {

        internal static string GetRoutNameToString(Route route, Player player)
        {
            // A route with no case below returns the empty string.
            string toreturn = "";

            switch (route)
            {
                case Route.SinglePlayerGame:
                    toreturn = WorldLayoutData.GetRouteName(player.stats.HighestWaveEverReached);
                    break;

                case Route.DailyCI:
                    toreturn = player.currentmissions.GetMissionString(0);
                    break;

                case Route.Mission02:
                    toreturn = player.currentmissions.GetMissionString(1);

                    break;

                case Route.MultiPlayer:
                    toreturn = Localization.GetText(1523);
                    break;

                case Route.WorldBoss:
                    toreturn = Localization.GetText(1524);
                    break;

                case Route.Mercenaries:
                    toreturn = "RENT MERCENARIES";
                    break;

            }


            return toreturn;
        }

        internal static string GetDescription(Route route, Player player)
        {
            string toreturn = " ";

            if (route == Route.MultiPlayer)
            {
                // FlagSettings.BlockPVP chooses between two localized multiplayer descriptions.
                if (FlagSettings.BlockPVP)
                {
                    toreturn = Localization.GetText(1526);
                }
                else
                {
                    toreturn = Localization.GetText(1527);
                }

            } else if (route == Route.Mercenaries)
            {
                toreturn = "Ship Of the Dead";
            } else if (route == Route.DailyCI)
            {
                toreturn = player.currentmissions.GetMissionProgressString(0);

            } else if (route == Route.Mission02)
            {
                toreturn = player.currentmissions.GetMissionProgressString(1);

            }
            else
            {
                int MedalsPerSection = 25;
                // The total is 25 medals per full-wave entry, with a floor of 25, so an empty list
                // shows "x/25" rather than "x/0". For example, 4 entries give 100.
                int NumberofDensitySeactions = player.trophy_andworldprogress.trophiesandprogress_FullWave.Count * 25;

                if (NumberofDensitySeactions < MedalsPerSection)
                {
                    NumberofDensitySeactions = MedalsPerSection;
                }

                int MedalsTotal = 0;

                for (int i = 0; i < player.trophy_andworldprogress.trophiesandprogress_FullWave.Count; i++)
                {
                    // Adds this route's medals from each full-wave entry, by index.
                    MedalsTotal += player.trophy_andworldprogress.GetNumberOfMedalsProgress(route, i);
                }


                // For example, 37 medals earned over 4 entries gives the localized prefix followed
                // by "37/100".
                toreturn = Localization.GetText(1529) + MedalsTotal.ToString()+"/"+ NumberofDensitySeactions.ToString();
            }

            return toreturn;
        }

     




    }
}
