/*
 * Works out this week's monster box offer from the current date. Only Thursday through Sunday
 * produce an offer. The constructor finds the day of year of the week's Sunday and takes it modulo
 * 6 to pick one of six fixed six-entry MBp lists, then sets the Monday midnight at which the offer
 * ends. MboxIsAvailable is raised only when the time manager's out flag is true, and the rotation
 * value is also passed to the player's check-in system.
 */
using System;
using System.Collections.Generic;

namespace FendeMex.VikingCharacters.VillagePeople.TravellingMerchent.TravelCalculator
{
    /// <summary>
    /// Monster Box Calculator!
    /// </summary>
    class Mbox
    {
        /// <summary>
        /// -2300 = free
        /// </summary>
        public int NegCX2;
        /// <summary>
        /// 1150 = its list price
        /// </summary>
        public int Cost;
        /// <summary>
        /// Midnight of the current day, set on every day of the week, even when no offer is built.
        /// </summary>
        public DateTime StartTime;
        /// <summary>
        /// Left at default(DateTime) from Monday to Wednesday; otherwise the following Monday at
        /// midnight.
        /// </summary>
        public DateTime EndTime;

        /// <summary>
        /// Stays null from Monday to Wednesday; when filled, it always holds exactly six entries.
        /// </summary>
        public List<MBp> mbps;
        /// <summary>
        /// False by default. It is set true only inside the Thursday-to-Sunday block and only when
        /// the time manager reports its flag, so a filled list can still be marked unavailable.
        /// </summary>
        public bool MboxIsAvailable;


        public Mbox(Player player)
        {
            bool tim_isntunited = false;
            DateTime tim_cd = Game1.timemanager.GetDateTimeNow(out tim_isntunited);

            //Calculate this guy
            int tim_Day = (int)tim_cd.DayOfWeek;//0-6 (0=sunday)
            StartTime = new DateTime(tim_cd.Year, tim_cd.Month, tim_cd.Day);
            //If Its Thursday Thu4 Fri5 Sat6 Sun0 lets bring this guy in
            if (tim_Day >= 4 || tim_Day == 0)
            {
                {
               
                if (tim_isntunited)
                {
                    MboxIsAvailable = true;
                }
                int tim_CurrentDayOfYear = tim_cd.DayOfYear;
                //Take off the day of week
                tim_CurrentDayOfYear = tim_CurrentDayOfYear - tim_Day;
                int tim_Divisor=6;
                // Subtracting the day of week gives the day of year of this week's Sunday. For
                // example, Thursday day 100 gives 96, and 96 % 6 = 0 selects case 0. In the first
                // days of January this value can be zero or negative; C# % then returns zero or a
                // negative remainder, and a negative remainder falls to the default case.
                int tim_Modulus = (tim_CurrentDayOfYear % tim_Divisor);
                Cost = 1150;
                NegCX2 = -2300;
                mbps = new List<MBp>();
                // Receives the rotation before the Sunday adjustment below, so on Sundays it gets
                // a value one higher (mod 6) than the list actually built.
                player.checkInSystem.CheckOfflineEventID(tim_Modulus);
                // On Sunday the subtraction yields today, seven days after the Sunday used from
                // Thursday to Saturday, and 7 % 6 = 1. Stepping back one keeps the same list for
                // the whole Thursday-to-Sunday run: Sunday day 103 gives 103 % 6 = 1, minus 1 = 0,
                // matching Thursday day 100. A result of -1 wraps to 5, the default case.
                if (tim_Day == 0)
                {
                    EndTime = new DateTime(tim_cd.Year, tim_cd.Month, tim_cd.Day);
                    EndTime = EndTime.AddDays(1);
                    tim_Modulus--;
                    if (tim_Modulus < 0)
                    {
                        tim_Modulus = tim_Modulus + tim_Divisor;
                    }
                }
                else
                {
                    EndTime = new DateTime(tim_cd.Year, tim_cd.Month, tim_cd.Day);
                    // Adding 7 - day + 1 days to today's midnight lands on the next Monday:
                    // Thursday adds 4, Friday 3 and Saturday 2.
                    EndTime = EndTime.AddDays(7 - tim_Day + 1);
                }
                
                // Values 0 to 4 have their own lists; 5 and any negative remainder use the default
                // list.
                switch (tim_Modulus)
                {
                    case 0: { 
                        mbps.Add(new MBp(2, 61, 0, true, true)); 
                        mbps.Add(new MBp(2, 62, 0, true, true));
                        mbps.Add(new MBp(3, 19, 0, true, false));
                        mbps.Add(new MBp(3, 57, 0, true, false));
                        mbps.Add(new MBp(3, 56, 0, true, false));
                        mbps.Add(new MBp(2, 60, 0, true, true));
                        break; }
                    case 1:
                        {
                            mbps.Add(new MBp(2, 63, 0, true, true));
                            mbps.Add(new MBp(2, 64, 0, true, true));
                            mbps.Add(new MBp(2, 65, 0, true, true));
                            mbps.Add(new MBp(2, 33, 0, true, false));
                            mbps.Add(new MBp(3, 42, 0, true, false));
                            mbps.Add(new MBp(3, 55, 0, true, false));
                            break;
                        }
                    case 2:
                        {
                            mbps.Add(new MBp(2, 74, 0, true, true));
                            mbps.Add(new MBp(2, 72, 0, true, true));
                            mbps.Add(new MBp(2, 73, 0, true, true));
                            mbps.Add(new MBp(3, 78, 0, true, false));
                            mbps.Add(new MBp(3, 32, 0, true, false));
                            mbps.Add(new MBp(2, 34, 0, true, false));
                            break;
                        }
                    case 3:
                        {
                            mbps.Add(new MBp(2, 71, 0, true, true));
                            mbps.Add(new MBp(2, 76, 0, true, true));
                            mbps.Add(new MBp(2, 75, 0, true, true));
                            mbps.Add(new MBp(3, 79, 0, true, false));
                            mbps.Add(new MBp(3, 80, 0, true, false));
                            mbps.Add(new MBp(2, 77, 0, true, true));
                            break;
                        }
                    case 4:
                        {
                            mbps.Add(new MBp(2, 81, 0, true, true));
                            mbps.Add(new MBp(2, 82, 0, true, true));
                            mbps.Add(new MBp(2, 83, 0, true, true));
                            mbps.Add(new MBp(2, 85, 0, true, true));
                            mbps.Add(new MBp(2, 86, 0, true, true));
                            mbps.Add(new MBp(2, 87, 0, true, true));
                            break;
                        }
                    default: { 
                        mbps.Add(new MBp(2, 66, 0, true, true));
                        mbps.Add(new MBp(3, 67, 0, true, true));
                        mbps.Add(new MBp(2, 68, 0, true, true));
                        mbps.Add(new MBp(3, 28, 0, true, false));
                        mbps.Add(new MBp(3, 38, 0, true, false));
                        mbps.Add(new MBp(2, 69, 0, true, true));
                        break; }
                }
                }
            }

        }


    }

    /// <summary>
    /// One monster box slot. The constructor takes level before index, the reverse of the field
    /// order. Every entry built by Mbox passes EvolveLevel 0 and IsHero true.
    /// </summary>
    class MBp
    {
        public int Index;
        public int Level;
        public int EvolveLevel;
        public bool IsHero;
        public bool Ex;
        public MBp(int _Level, int _Index, int _EvolveLevel, bool _IsHero, bool _Ex)
        { 
            Level = _Level;
            Index=_Index;
            EvolveLevel=_EvolveLevel;
            IsHero=_IsHero;
            Ex=_Ex;
        }
    }
}
