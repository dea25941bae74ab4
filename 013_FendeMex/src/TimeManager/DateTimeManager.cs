/*
 * Supplies the current time, using a server-fetched time when one is recent and the local UTC
 * clock otherwise. A fetch started by TryToGetDateTime ends in OnDateTimeRetrieved, which records
 * the server-minus-local offset and the local UTC moment of the fetch. GetDateTimeNow adds that
 * offset to the local clock for up to 8 hours, then falls back and requests a new fetch. The
 * offset state and the last server time can each be saved and loaded, each pair of methods in a
 * fixed field order.
 */
using System;
using System.Security.Cryptography;
using SEngine;
using FendeMex.Annalytics;

namespace FendeMex.TimeManager
{
    class NewDataGetter
    {

        public NewDataGetter()
        {
           
        }
       
    }

    class DateTimeManager
    {
        SEngine.TryToGetADate getdatetime;
        public bool IsCurrentlyUsingServerTime;
        DateTime timenow;
       

        /// <summary>
        /// Server ticks minus local UTC ticks at the moment of the fetch; a server at 12:05 against
        /// a local 12:00 stores plus five minutes.
        /// </summary>
        long DIfferenceBetweenServerDateTimeAndLocalDateTimeAtTimeOfGet;
        DateTime UTCAtLastServerDateTimeGet;
        public DateTime TimeOfLastServerGet;
        bool isQueryingForServerDateTime;
        DateTime LastServerTimeRecorded;
        public DateTimeManager()
        {
            IsCurrentlyUsingServerTime = false;
            timenow = DateTime.UtcNow;
            isQueryingForServerDateTime = false;
            LastServerTimeRecorded = new DateTime();
        }

        /// <summary>
        /// Callback for the fetch. An error string switches to local time without clearing the
        /// stored offset, while success stores the new offset. Either way the query flag is cleared
        /// so a later fetch may start.
        /// </summary>
        private void OnDateTimeRetrieved( string _errorStr, DateTime _dateTime)
        {
            if (!string.IsNullOrEmpty(_errorStr))
            {
                IsCurrentlyUsingServerTime = false;
            }
            else
            {
                IsCurrentlyUsingServerTime = true;
                TimeOfLastServerGet = _dateTime;

                DIfferenceBetweenServerDateTimeAndLocalDateTimeAtTimeOfGet = TimeOfLastServerGet.Ticks - DateTime.UtcNow.Ticks;
                UTCAtLastServerDateTimeGet = DateTime.UtcNow;
                LastServerTimeRecorded = TimeOfLastServerGet;
            }

            Annalytics.gpgs.Gpgs_Server.OnDateTimeRetrieved(_errorStr);

            isQueryingForServerDateTime = false;

        }
        public DateTime GetLastServerTime(out bool TimeHasBeenSet)
        {
            TimeHasBeenSet = false;
            // Zero ticks marks that no server time was ever recorded or loaded.
            if(LastServerTimeRecorded.Ticks!=0)
            {
                TimeHasBeenSet = true;
            }

            return LastServerTimeRecorded;
        }
        public DateTime GetUTCAtLastServerDateTimeGet()
        {

            return UTCAtLastServerDateTimeGet;
        }
        public void SmartForceGetTimeFromServer()
        {
            DateTime UctNow = DateTime.UtcNow;
            TimeSpan timespan = UctNow- UTCAtLastServerDateTimeGet;
            int TimeDiffinhours = (int)Math.Abs(timespan.TotalHours);

            TimeSpan timespan2 = UctNow - LastServerTimeRecorded;
            int TimeDiffinhours2 =( int)Math.Abs( timespan2.TotalHours);
            Console.WriteLine("[DATETIME] timedifference(H) = "+ TimeDiffinhours);
         

            // Refetches only when both the last fetch and the last server time are more than 8
            // hours from now after truncation to whole hours, so 8.9 hours is not enough. The
            // differences are absolute, so a clock set back also counts.
            if (TimeDiffinhours > 8 && TimeDiffinhours2 > 8)
            {
                Console.WriteLine("[DATETIME] SmartForceGetTime Is going to get the time now");
                TryToGetDateTime();
            }
        }
        public DateTime GetDateTimeNow(out bool WasServerTime, bool ForceUpdate = false)
        {
            WasServerTime = false;
            if(ForceUpdate)
            {
                TryToGetDateTime();
            }
          if(IsCurrentlyUsingServerTime)
            {
                DateTime ToReturnTime = new DateTime(DateTime.UtcNow.Ticks + DIfferenceBetweenServerDateTimeAndLocalDateTimeAtTimeOfGet);
                // The server offset is trusted for 8 hours after the fetch, by the local clock.
                // Past that, or when the local clock is now earlier than the fetch moment, server
                // mode is dropped and a refetch requested, but the offset-based time is still
                // returned with WasServerTime false.
                if (DateTime.UtcNow > UTCAtLastServerDateTimeGet.AddHours(8)|| DateTime.UtcNow < UTCAtLastServerDateTimeGet)
                {
                    IsCurrentlyUsingServerTime = false;
                    Console.WriteLine("[DATETIME]: Retrieving time");
                    TryToGetDateTime();
                    WasServerTime = false;

                }
                else
                {
                    WasServerTime = true;


                }
              
                return ToReturnTime;
            }

            else
            {
                return DateTime.UtcNow;
            }
        }
        private void TryToGetDateTime()

        {
            try
            {
                // Skips starting a request while one is outstanding; the flag is set after the
                // try, so it blocks repeats until the callback clears it.
                if (!isQueryingForServerDateTime)
                {
                    getdatetime = new TryToGetADate(OnDateTimeRetrieved, true);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                isQueryingForServerDateTime = false;
            }
                isQueryingForServerDateTime = true;
        }
        public void SaveTime(SEngine.Writer writer)
        {
            writer.WriteLong("t", LastServerTimeRecorded.Ticks);
        }
        public void LoadTime(SEngine.Reader reader)
        {
            long Ticks= 0;
            reader.ReadLong("t", ref Ticks);
            LastServerTimeRecorded = new DateTime(Ticks);
        }

        public void SaveTimeDifferences(SEngine.Writer writer)
        {
            // Loading must read the same three values in this order.
            writer.WriteBool("t", IsCurrentlyUsingServerTime);
            writer.WriteLong("t", UTCAtLastServerDateTimeGet.Ticks);
            writer.WriteLong("t", DIfferenceBetweenServerDateTimeAndLocalDateTimeAtTimeOfGet);
        }
        public void LoadTimeDifferences(SEngine.Reader reader)
        {
             reader.ReadBool("t", ref IsCurrentlyUsingServerTime);
            long TimeOfLastHit = 0;
            reader.ReadLong("t", ref TimeOfLastHit);
            UTCAtLastServerDateTimeGet = new DateTime(TimeOfLastHit);
             reader.ReadLong("t", ref DIfferenceBetweenServerDateTimeAndLocalDateTimeAtTimeOfGet);
        }
    }
}
