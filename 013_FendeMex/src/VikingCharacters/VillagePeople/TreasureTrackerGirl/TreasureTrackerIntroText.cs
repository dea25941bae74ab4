/*
 * Picks the treasure tracker's opening and closing lines from localized text by
 * MariaTreasureTaken, the count that gst raises on each visit. Counts 0, 1 and 2 each have a fixed
 * line. From 3 on, one of five lines is picked at random with Game1.Rnd. The opening line is then
 * overwritten by one of three seasonal lines when GameFlags.IsValentines is set.
 */
using SEngine.Localization;

namespace FendeMex.VikingCharacters.VillagePeople.TreasureTrackerGirl
{
    class TreasureTrackerIntroText
    {
        internal static string GetIntroText(Player player)
        {
            // Fallback for a count below 3 that no case matches, such as a negative count; for
            // counts of 3 or more, every random case replaces it.
            string TheString = Localization.GetText(2329);
            if (player.stats.MariaTreasureTaken < 3)
            {
                switch (player.stats.MariaTreasureTaken)
                {
                    case 0:
                        TheString = Localization.GetText(2330);
                        break;
                    case 1:
                        TheString = Localization.GetText(2331);
                        break;
                    case 2:
                        TheString = Localization.GetText(2332);
                        break;

                }
            }
            else
            {
                int Rnd;
                // Next(0, 5) returns 0 to 4, so each of the five cases is reachable with equal
                // chance.
                Rnd = Game1.Rnd.Next(0, 5);
                switch (Rnd)
                {
                    case 0:
                        TheString = Localization.GetText(2333);
                        break;
                    case 1:
                        TheString = Localization.GetText(2334);
                        break;
                    case 2:
                        TheString = Localization.GetText(2335);
                        break;
                    case 3:
                        TheString = Localization.GetText(2336);
                        break;
                    case 4:
                        TheString = Localization.GetText(2337);
                        break;
                }
                // Overwrites the regular pick, and only from a count of 3 on, so earlier visits
                // keep their fixed lines during the event. Unlike the others, these lines are
                // literal strings, not Localization.GetText lookups.
                if (GameFlags.IsValentines)
                {
                    // Next(0, 3) gives 0, 1 or 2, one for each seasonal line.
                    Rnd = Game1.Rnd.Next(0, 3);
                    switch (Rnd)
                    {
                        case 0:
                            TheString = "Happy Valentines! me and colo got you something special.";
                            break;
                        case 1:
                            TheString = "I love Colo, but we wanted to give you something extra special this valentines!";
                            break;
                        case 2:
                            TheString = "I have Colo to hug, I think you need a new pet! we have special tokens for you for this whole festive period!";
                            break;
                    }
                }
            }
            return TheString;
        }

            internal static string GetPostIntroText(Player player)
            {
                // Same layout as GetIntroText, with its own text ids and no seasonal override. The
                // manager calls it after gst raised the count, so a first visit gets the case for
                // 1.
                string TheString = Localization.GetText(2338);
                if (player.stats.MariaTreasureTaken < 3)
                {
                    switch (player.stats.MariaTreasureTaken)
                    {
                        case 0:
                            TheString = Localization.GetText(2339);
                            break;
                        case 1:
                            TheString = Localization.GetText(2340);
                            break;
                        case 2:
                            TheString = Localization.GetText(2341);
                            break;
                    }
                }
                else
                {
                    int Rnd;
                    // Next(0, 5) again covers all five cases, so the fallback is never kept at
                    // this point.
                    Rnd = Game1.Rnd.Next(0, 5);
                    switch (Rnd)
                    {
                        case 0:
                            TheString = Localization.GetText(2342);
                            break;
                        case 1:
                            TheString = Localization.GetText(2343);
                            break;
                        case 2:
                            TheString = Localization.GetText(2344);
                            break;
                        case 3:
                            TheString = Localization.GetText(2345);
                            break;
                        case 4:
                            TheString = Localization.GetText(2346);
                            break;
                    }
                }
                return TheString;
            }
        }
    }
