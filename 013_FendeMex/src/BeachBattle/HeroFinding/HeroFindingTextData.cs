/*
 * Builds the sentence announcing a found hero by placing the hero's display name in front of one
 * of ten fixed templates. The template index comes from static repeat-limiting randomizers. These
 * are created together on first use and then shared by every call for the life of the program. One
 * serves the living-hero wording and the other the wording about a hero returning from death.
 */
using System.Linq;
using FendeMex.HeroInfo;
using SEngine.Objects;

namespace FendeMex.BeachBattle.HeroFinding
{
    class HeroFindingTextData
    {
        /// <summary>
        /// Static, so the repeat limiting carries across reveals instead of restarting with each
        /// new message.
        /// </summary>
        static RandomizeRepeatLimiter randomizerForAliveText;
        static RandomizeRepeatLimiter randomizerForDeadText;

        internal static string GetStringForHeroReveal(HEROTYPE herotype, Player player)
        {
            // Both are built together, so checking only the alive one is enough to know the dead
            // one exists too.
            if (randomizerForAliveText == null)
            {
                randomizerForAliveText = new RandomizeRepeatLimiter(10, 10);
                randomizerForDeadText = new RandomizeRepeatLimiter(10, 10);
            }
            bool heroisalive = true;
            // Stays empty if the chosen index falls outside 0 to 9, since no case or default
            // handles it.
            string text = "";

            // Each template starts with this name; for a name N and index 4 the result is "N Has
            // been convinced to join you!".
            string heroname = HeroNames.GetHeroTypeToString(herotype);

            if (heroisalive)
            {
                // Game1.Rnd is passed in, so the limiter draws from the shared game random source.
                int random = randomizerForAliveText.GetNextIndex(Game1.Rnd);
                
                switch (random)
                {
                    case 0:
                        text = heroname + " Has been found in this town, he has decided to join your Army!";
                        break;
                    case 1:
                        text = heroname + " was so impressed by your heroics that they decided to join your army!";
                        break;

                    case 2:
                        text = heroname + " Thinks that being a viking is better than not being a viking, so has joined you!";
                        break;
                    case 3:
                        text = heroname + " has been coerced into joining your army.";
                        break;

                    case 4:
                        text = heroname + " Has been convinced to join you!";
                        break;

                    case 5:
                        text = heroname + " Has had enough of being on the losing side! so will join your army.";
                        break;
                    case 6:
                        text = heroname + " Is ready to join your ranks as a Viking!";
                        break;
                    case 7:
                        text = heroname + " Has been lost for several years! and is at last rejoined with the vikings!";
                        break;
                    case 8:
                        text = heroname + " Is now more than happy to become a viking!";
                        break;
                    case 9:
                        text = heroname + " is underwhelmed by the battle tactics of the townsfolk, and so has decided to defect and become a Viking!";
                        break;

                }
            }
            else
            {
                // Separate limiter, so the return-from-death wording keeps its own repeat history,
                // independent of the living set.
                int random = randomizerForDeadText.GetNextIndex(Game1.Rnd);
                switch (random)
                {
                    case 0:
                        text = heroname + " Spirit has been found wondering in this town, he can now return to the living!";
                        break;
                    case 1:
                        text = heroname + " is a lost soul wandering through this town, now he can return to a mortal form and join your army again!";
                        break;

                    case 2:
                        text = heroname + " has been a lost soul since his death, now you have found him, he can return to his mortal form!";
                        break;
                    case 3:
                        text = heroname + " has been found, and is ready to return to his mortal form, fresh from valhalla and ready for battle!";
                        break;

                    case 4:
                        text = heroname + " was lost in the spirit world since losing his life to the ocean! but now you have discovered him wondering these lands, he can rejoin you!";
                        break;

                    case 5:
                        text = heroname + " Is ready to return to your army from the beyond!";
                        break;
                    case 6:
                        text = heroname + " has been found! his spirit ready to return to a mortal form!";
                        break;
                    case 7:
                        text = heroname + " Is no longer content to be dead! they have been given a new opportunity to battle by your side once again!";
                        break;
                    case 8:
                        text = heroname + " has been found, their ghost is mortal once again!";
                        break;
                    case 9:
                        text = heroname + " Is no longer a lost soul, you have ended their journey in purgatory, now they will return to fight by your side once again!";
                        break;
                }

            }


            // RevealMessageManager passes this result straight into the banner it displays.
            return text;
        }





        /// <summary>
        /// Instances hold no state; all text comes from the static method.
        /// </summary>
        public HeroFindingTextData()
        {

        }

    }
}
