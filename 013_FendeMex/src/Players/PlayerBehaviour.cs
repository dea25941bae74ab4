using System;

namespace FendeMex.Players
{
    /// <summary>
    /// How the player uses the app, for the analytics events: the days it was played on and the
    /// time played. Kept up by the Player every frame and saved with it.
    /// </summary>
    class PlayerBehaviour
    {
        private int TotalUniqueDaysAppLaunchedOn = 0;
        private long LastDayPlayed = 0;
        private double SecondsPlayed = 0;

        public void UpdatePlayerBehaviour(float DeltaTime)
        {
            SecondsPlayed += DeltaTime;
            // A new calendar day counts once, whenever in it the game is played.
            long Today = DateTime.Now.Date.Ticks;
            if (Today != LastDayPlayed)
            {
                LastDayPlayed = Today;
                TotalUniqueDaysAppLaunchedOn++;
            }
        }

        public string[] GetTotalUniqueDaysAppLaunchedOn()
        { return new string[2] { "TotalUniqueDaysAppLaunchedOn", TotalUniqueDaysAppLaunchedOn.ToString() }; }
        public string[] GetTimePlayedAsString()
        { return new string[2] { "TimePlayed", TimeSpan.FromSeconds((long)SecondsPlayed).ToString() }; }

        public void SavePlayerBehaviour(SEngine.Writer writer)
        {
            writer.WriteInt("b", TotalUniqueDaysAppLaunchedOn);
            writer.WriteLong("b", LastDayPlayed);
            writer.WriteLong("b", (long)SecondsPlayed);
        }

        public void LoadPlayerBehaviour(SEngine.Reader reader)
        {
            long Seconds = 0;
            reader.ReadInt("b", ref TotalUniqueDaysAppLaunchedOn);
            reader.ReadLong("b", ref LastDayPlayed);
            reader.ReadLong("b", ref Seconds);
            SecondsPlayed = Seconds;
        }
    }
}
