/*
 * Builds the paragraphs that announce a leaderboard relic smash before its outcome is revealed. On
 * the first call a shared index generator is created lazily. Each call asks it for an index from
 * Game1.Rnd and maps indexes 0 to 9 to ten scripted intros. Each intro is two or three strings
 * with the other player's name spliced in by plain concatenation. The caller receives a new list
 * whose entries are meant to be shown one after another, in list order.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using SEngine.Objects;

namespace FendeMex.TownMenu.MessageDisplay.LeaderboardRelicSmashed
{
    class LeaderboardRelicSmashTextGetter
    {
        /// <summary>
        /// Static, so whatever history the generator keeps carries over between announcements for
        /// the life of the program; null until the first call creates it.
        /// </summary>
        static RandomizeRepeatLimiter randomizerForSmashText;
        static RandomizeRepeatLimiter randomizerForMercyText;
        internal static List<string> GetTextForLeaderbaordSmash(bool IsMercy, string Attacker_PlayerName, int HeroIDUsedByAttacker, int TotalTimesThisPlayerHasBeatenYou = 0, int TheirSmashes = 0, int TheirMercy = 0, int YourSmashes = 0, int YourMercies = 0)
        {
            // One null check covers both fields because they are only ever assigned here,
            // together.
            if (randomizerForSmashText == null)
            {
                // Both arguments are 10, and the branches below handle indexes 0 to 9.
                randomizerForSmashText = new RandomizeRepeatLimiter(10, 10);
                randomizerForMercyText = new RandomizeRepeatLimiter(10, 10);
            }

            List<string> TextList = new List<string>();

            // Passes Game1.Rnd as the random source, so these draws share the game's global
            // generator with every other random pick.
            int WhichOne = randomizerForSmashText.GetNextIndex(Game1.Rnd);

            // Each branch adds its lines in display order; scripts 7 and 9 have two lines and the
            // rest three. An index outside 0 to 9 matches no branch and the list comes back empty.
            if (WhichOne == 0)
            {
                // With a name "X" this line reads "X Just beat your longest run! ...": the name is
                // joined with no trimming or extra separator, so spacing comes only from the
                // literals.
                TextList.Add(Attacker_PlayerName + " Just beat your longest run! As a reward, Odin granted them the power to destroy one of your relics if they wanted to!");
                TextList.Add("The question is, what did " + Attacker_PlayerName + " Decide to do!");
                TextList.Add("To find out, tap the screen!");
            }
            else if (WhichOne == 1)
            {
                TextList.Add(Attacker_PlayerName + " beat your best score, You should try to sail further and beat them back!");
                TextList.Add("As a reward to them, they get to decide whether or not they want to destroy one of your relics!");
                TextList.Add("The question is, is " + Attacker_PlayerName + " really your friend? I guess you are about to find out!");
            }
            else if (WhichOne == 2)
            {
                TextList.Add(Attacker_PlayerName + " Beat your score! They somehow managed to row further than you ever had!");
                TextList.Add("Odin, with the help of some game programmers has given " + Attacker_PlayerName + " the power to smash one of your relics!");
                TextList.Add("Will they or won't they!?");
            }
            else if (WhichOne == 3)
            {
                TextList.Add("Leaderboard update! " + Attacker_PlayerName + " Has Beaten your score! what does this mean?");
                TextList.Add("If you like to keep your relics, you might want to contact " + Attacker_PlayerName + " just to be on the safe side in future!");
                TextList.Add("Do you think they will smash your relic? or be a true friend and show you mercy? I think " + Attacker_PlayerName + " is probably a nice person.");
            }
            else if (WhichOne == 4)
            {
                TextList.Add(Attacker_PlayerName + " is your friend, but also they are your competitor, in fact, they just beat your best single player distance score!");
                TextList.Add("when your friends beat you, they get a choice, leave you alone... or smash one of your relics!");
                TextList.Add("what do you think " + Attacker_PlayerName + " will choose to do?");
            }
            else if (WhichOne == 5)
            {
                TextList.Add("You thought you were better at the last vikings than " + Attacker_PlayerName + ". well guess what, they just beat your best single player distaince!");
                TextList.Add("So, what will you do? fight back or just let things be. Are you OK with " + Attacker_PlayerName + " being higher than you on the leaderboard?");
                TextList.Add("I guess you might be, it depends on whether they smash your relic or not.");
            }
            else if (WhichOne == 6)
            {
                TextList.Add(Attacker_PlayerName + " Has beaten your best score! You should seek vengeance, or sit back at marvel at their skill and acknowledge that he is the better player.");
                TextList.Add("I guess letting them be depends on whether or not they decided to add insult to injury by smashing your relic!?");
                TextList.Add("Will " + Attacker_PlayerName + " Destroy your relic? tap to find out!");
            }
            else if (WhichOne == 7)
            {
                TextList.Add(Attacker_PlayerName + " is now ahead of you in the leaderboards!");
                TextList.Add("They were given a choice, destroy your relic, or not! so what did they do?");
            }
            else if (WhichOne == 8)
            {
                TextList.Add("Why would you smash a relic? well it's fun that's why! some people think it's mean! Odin is really curious which way the mortals will go when making this choice.");
                TextList.Add("A part of this grand experiment in human Psychology is about to be determined by " + Attacker_PlayerName + ". They just beat your best score, and were offered the choice!");
                TextList.Add("What did " + Attacker_PlayerName + " decide to do?");
            }
            else if (WhichOne == 9)
            {
                TextList.Add("Wow! " + Attacker_PlayerName + " Must be a really good freind! good at rowing anyway! They just beat your score.");
                TextList.Add("Will they destroy your relic? I know odin likes to destroy relics, do you think " + Attacker_PlayerName + " Is a kind of God?");
            }
            



            // A fresh list is built on every call, so the caller can change it without affecting
            // later calls.
            return TextList;
        }
    }
}
