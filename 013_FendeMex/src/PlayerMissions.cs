using FendeMex.MissionSystem;


namespace FendeMex
{
    /// <summary>
    /// Holds the current daily mission type and two integer parameters, whose meaning depends on
    /// the type.
    /// </summary>
    class PlayerMissions
    {

        public MISSIONTYPE Daily;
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
        /// Stores the same type as a specific-town raid. -1 in both values means any town.
        /// </summary>
        public void SetRaidAnyTown()
        {
            this.Daily = MISSIONTYPE.RaidSpecificTown;

            this.Valueone = -1;
            this.ValueZero = -1;

        }


        public void SetReachSpeedOf(Player player)
        {
            // Only the mission type is set. The speed value read here is not stored.
            int speedPlayer = player.stats.speed.GetUnvallidatedValue();
            this.Daily = MISSIONTYPE.ReachSpeedOf;
           

        }

        /// <summary>
        /// ValueZero is compared before it is assigned, so the previous mission's value steers the
        /// new tier. Valueone set to 1 marks the doubled play-again variant.
        /// </summary>
        public void SetPVPRaid(Player player)
        {


            this.Valueone = 0;
            int RandomVariableForEasierPvp = Game1.Rnd.Next(0, 10);
            int RandomVariableFor2XPlayAgain = Game1.Rnd.Next(0, 15);


            if (player.stats.PVPBattlesTotal > 100)
            {
                if (this.ValueZero < 4)
                {

                    this.ValueZero = 1;

                    if (RandomVariableFor2XPlayAgain > 6)
                    {
                        Valueone = 1;
                    }

                }
                else
                {
                    if (this.ValueZero < 9)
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
            // This is a separate if, not an else. Players with more than 100 battles also pass it,
            // and it then sets ValueZero and Valueone again.
            if (player.stats.PVPBattlesTotal > 30)
            {
                if (this.ValueZero < 6)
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
                    // Values of 9 or more are left unchanged for players with 11 to 30 battles.
                    if (this.ValueZero < 8)//x 2
                    {
                        this.ValueZero = 1;
                    }
                    else
                    {
                        if (this.ValueZero < 9)
                        {
                            this.ValueZero = 2;

                        }
                    }

                }
                else
                {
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
