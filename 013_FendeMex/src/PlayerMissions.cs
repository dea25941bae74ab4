/*
 * Holds one daily mission type plus two integer parameters, ValueZero and Valueone, whose meaning
 * depends on which Set method filled them. SetPVPRaid draws them at random, weighted by the
 * player's total PvP battles. The load and save methods are empty, so nothing here survives a
 * save.
 */
using FendeMex.MissionSystem;


namespace FendeMex
{
    class PlayerMissions
    {

        public MISSIONTYPE Daily;
        /// <summary>
        /// Raid setters store wave and stage here, -1 meaning any; for PvP they hold the tier and
        /// the play-again marker.
        /// </summary>
        int ValueZero;
        int Valueone;

        public PlayerMissions()
        {
            this.Daily = MISSIONTYPE.None;

        }


        //-----------------start set daily---------------------
        public void SetRaidSpecificTown(int Wave, int Stage)
        {
            this.Daily = MISSIONTYPE.RaidSpecificTown;

            this.ValueZero = Wave;
            this.Valueone = Stage;

        }

        /// <summary>
        /// Uses the same mission type as a specific raid; "any town" is expressed only by both
        /// parameters being -1.
        /// </summary>
        public void SetRaidAnyTown()
        {
            this.Daily = MISSIONTYPE.RaidSpecificTown;

            this.Valueone = -1;
            this.ValueZero = -1;

        }


        /// <summary>
        /// Only Daily changes here; the two parameters keep whatever they held before.
        /// </summary>
        public void SetReachSpeedOf(Player player)
        {
            int speedPlayer = player.stats.speed.GetUnvallidatedValue();
            this.Daily = MISSIONTYPE.ReachSpeedOf;
           

        }

        /// <summary>
        /// ValueZero takes the tier drawn for the player's PvP battle count. Valueone set to 1
        /// marks the doubled play-again variant.
        /// </summary>
        public void SetPVPRaid(Player player)
        {


            this.Valueone = 0;
            // Draws are 0 to 9 and 0 to 14, since upper bounds are exclusive. Daily is not changed
            // by this method.
            int RandomVariableForEasierPvp = Game1.Rnd.Next(0, 10);
            int RandomVariableFor2XPlayAgain = Game1.Rnd.Next(0, 15);


            // Over 100 battles: a draw of 0 to 3 gives tier 1, marked doubled when the second draw
            // is 7 to 14; 4 to 8 gives tier 2; 9 gives tier 3.
            if (player.stats.PVPBattlesTotal > 100)
            {
                if (RandomVariableForEasierPvp < 4)
                {

                    this.ValueZero = 1;

                    if (RandomVariableFor2XPlayAgain > 6)
                    {
                        Valueone = 1;
                    }

                }
                else
                {
                    if (RandomVariableForEasierPvp < 9)
                    {

                        this.ValueZero = 2;

                        if (RandomVariableFor2XPlayAgain > 14)
                        {
                            Valueone = 1;
                        }

                    }
                    else
                    {

                        this.ValueZero = 3;
                    }

                }


            }
            else if (player.stats.PVPBattlesTotal > 30)
            {
                // For 31 to 100 battles: a draw of 0 to 5 gives tier 1, marked doubled when the
                // second draw is 8 to 14; otherwise tier 2.
                if (RandomVariableForEasierPvp < 6)
                {


                    this.ValueZero = 1;

                    if (RandomVariableFor2XPlayAgain > 7)
                    {
                        Valueone = 1;
                    }

                }
                else
                {

                    this.ValueZero = 2;

                }


            }
            else
            {
                if (player.stats.PVPBattlesTotal > 10)
                {
                    // A draw of 9 leaves ValueZero unchanged for players with 11 to 30 battles.
                    if (RandomVariableForEasierPvp < 8)//x 2
                    {
                        this.ValueZero = 1;
                    }
                    else
                    {
                        if (RandomVariableForEasierPvp < 9)
                        {
                            this.ValueZero = 2;

                        }
                    }

                }
                else
                {
                    // Ten battles or fewer always gives tier 1.
                    this.ValueZero = 1;
                }
            }
        }
        //-----------------end set daily---------------------



        public void LoadPlayerMissions(SEngine.Reader reader)
        {

        }
        public void SavePlayerMissions(SEngine.Writer writer)
        {
        }

    }
}
