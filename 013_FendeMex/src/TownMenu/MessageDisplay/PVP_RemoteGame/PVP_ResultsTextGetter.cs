/*
 * Produces the message lines shown after remote PVP battles against this player. Each of the three
 * getters draws one index from Game1.Rnd.Next(0, 10) and uses it to pick one flavour sentence,
 * built by concatenating the other player's name and, where used, an ally's name. The win and loss
 * getters switch to a separate set of ten ally sentences when NameOfAlly is non-empty. Lines come
 * back in display order: the flavour line, then for defended battles a running total from the
 * player's stats, then a PVP unlock notice when PVPForceUnlocked is set.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using SEngine;
using FendeMex.Game.World.Data;

namespace FendeMex.TownMenu.MessageDisplay.PVP_RemoteGame
{
    /// <summary>
    /// Holds no state; each method builds and returns a new list, so calls only affect each other
    /// through the shared random generator they advance.
    /// </summary>
    class PVP_ResultsTextGetter
    {
        /// <summary>
        /// Text for a battle the other player won against this one. Example: winner "A", no ally,
        /// index 1, no unlock gives one line: "A TOOK TO THE OCEAN, AND CAME TO YOUR SHORE... THEY
        /// SAW... AND THEY CONQUERED!".
        /// </summary>
        internal static List<string> GetTextForPVPRemoteWin(string PlayerNameWhoBeatYou, string NameOfAlly, LootUsage.LootType loottype, bool PVPForceUnlocked)
        {
            List<string> TextList = new List<string>();
            // One draw per call. Both the solo set and the ally set have a branch for every index
            // from 0 to 9, so any of those values adds exactly one flavour line.
            int WhichText = Game1.Rnd.Next(0, 10);

            // Null and empty ally names are treated alike, as a solo battle.
            if (string.IsNullOrEmpty(NameOfAlly))
            {
                if (WhichText == 0)
                {
                    // Solo lines use only PlayerNameWhoBeatYou; indexes 6, 8 and 9 repeat the name
                    // to suggest setting them as nemesis.
                    TextList.Add(PlayerNameWhoBeatYou + " Used his superior viking army to defeat you on the shores of your land!");
                }
                else if (WhichText == 1)
                {
                    TextList.Add(PlayerNameWhoBeatYou + " TOOK TO THE OCEAN, AND CAME TO YOUR SHORE... THEY SAW... AND THEY CONQUERED!");
                }
                else if (WhichText == 2)
                {
                    TextList.Add(PlayerNameWhoBeatYou + " DEEMED YOUR DEFENCES WEAK ENOUGH TO ATTACK, THEIR TRAINED ARMY DEFEATED YOU!");
                }
                else if (WhichText == 3)
                {
                    TextList.Add(PlayerNameWhoBeatYou + " FOUGHT LONG AND HARD, THE BATTLE WAS GRUESOME AND EPIC! BUT ULTIMATELY YOUR FORCES FELL TO THEIR SUPERIOR POWERS!");
                }
                else if (WhichText == 4)
                {
                    TextList.Add(PlayerNameWhoBeatYou + " HAS BEEN PREPARING TO LAY SIEGE TO YOUR LAND FOR MANY MOONS. THEY DEFEATED YOUR FORCES, AND FLED WITH YOUR DIGNITY! WELL NOT REALLY, YOUR DIGNITY IS SAFE, AND NOTHING, NOT EVEN THIS GAME CAN TAKE THAT FROM YOU!");
                }
                else if (WhichText == 5)
                {
                    TextList.Add(PlayerNameWhoBeatYou + " HAS ATTACKED YOU! SADLY THIS TIME, YOUR FORCES WERE DEFEATED BY THEIR SUPERIOR POWER.");
                }
                else if (WhichText == 6)
                {
                    TextList.Add(PlayerNameWhoBeatYou + " HAS ATTACKED YOUR VILLAGE! YOUR ARMY TRIED TO DEFEND AGAINST THEM, BUT YOU WERE DEFEATED. IF YOU REALLY WANT TO STOP " + PlayerNameWhoBeatYou + " WHY NOT SET THEM AS YOUR NEMESIS!");
                }
                else if (WhichText == 7)
                {
                    TextList.Add(PlayerNameWhoBeatYou + " HAS LAID SIEGE TO YOUR BEACH, THEY DEFEATED YOU THIS TIME! BUT DON'T ACCEPT DEFEAT! GROW YOUR ARMY AND SEEK REVENGE! REVENGE IS A STRONG WORD ISN'T IT! WE DON'T WANT TO INSPIRE ANY BAD FEELINGS BETWEEN YOU AND " + PlayerNameWhoBeatYou + ".");
                }
                else if (WhichText == 8)
                {
                    TextList.Add(PlayerNameWhoBeatYou + " LAUNCHED AN OFFENSIVE AGAINST YOU, DO YOU THINK THEIR OFFENSIVE WAS OFFENSIVE? IF SO, SET " + PlayerNameWhoBeatYou + " AS YOUR NEMESIS.");
                }
                else if (WhichText == 9)
                {
                    TextList.Add(PlayerNameWhoBeatYou + " HAS ATTACKED YOU AND WON! THIS IS NOT THE FIRST TIME, AND IT WONT BE THE LAST! BUILD YOUR ARMY STRENGTH OR SET " + PlayerNameWhoBeatYou + " AS YOUR NEMESIS TO BETTER DEFEND AGAINST THEM!");
                }
            }
            else
            {
                // Ally lines join both names with fixed connectives. With winner "A" and ally "B",
                // index 0 gives "A ALLIED WITH B TO DEFEAT YOU!".
                if (WhichText == 0)
                {
                    TextList.Add(PlayerNameWhoBeatYou + " ALLIED WITH " + NameOfAlly + " TO DEFEAT YOU!");
                }
                else if (WhichText == 1)
                {
                    TextList.Add(PlayerNameWhoBeatYou + " ALLIED WITH " + NameOfAlly + " WHO MAY OR MAY NOT BE THEIR FREIND! HOWEVER TOGETHER THEY WERE ABLE TO DEFEAT YOU!");
                }
                else if (WhichText == 2)
                {
                    TextList.Add(PlayerNameWhoBeatYou + " COMBINED THEIR FORCES WITH " + NameOfAlly + " TO STRIKE TERROR INTO THE HEARTS OF YOUR VIKING ARMY, WHO FLED THE BATTLE TO FIND SAFETY IN THE WOODS.");
                }
                else if (WhichText == 3)
                {
                    TextList.Add(PlayerNameWhoBeatYou + " JOINED WITH " + NameOfAlly + " TO CRUSH YOUR ARMY! IT WAS A PRETTY UNFAIR FIGHT, BUT THAT'S WAR.");
                }
                else if (WhichText == 4)
                {
                    TextList.Add(PlayerNameWhoBeatYou + " USED THE STRENGTH OF " + NameOfAlly + " ALONG WITH THEIR OWN TO OVERCOME YOUR DEFENCES! HOW DO YOU FEEL ABOUT " + PlayerNameWhoBeatYou + " NOW?");
                }
                else if (WhichText == 5)
                {
                    // Indexes 5 and 6 point the player at the nemesis setting as the way to stop
                    // repeat attacks from the same player.
                    TextList.Add(PlayerNameWhoBeatYou + " AND THE ARMY OF " + NameOfAlly + " TOOK TO THE SEAS IN THE EARLY LIGHT, USING THE COVER OF ASYNCHRONOUS GAMEPLAY AND THEIR OVERPOWERED ARMY TO CRUSH YOU! WHY NOT SET " + PlayerNameWhoBeatYou + " AS YOUR NEMESIS TO BLOCK THEM FROM ATTACKING YOU?");
                }
                else if (WhichText == 6)
                {
                    TextList.Add(PlayerNameWhoBeatYou + " WITH HELP FROM " + NameOfAlly + " MANAGED TO DEFEAT YOU! WHY NOT FIGHT BACK AGAINST THEM!? OR SET " + PlayerNameWhoBeatYou + " AS YOUR NEMESIS SO THEY CAN NEVER DO THIS AGAIN!");
                }
                else if (WhichText == 7)
                {
                    // Built in a local so an optional extra sentence can be appended before it is
                    // added as a single line.
                    string Text = PlayerNameWhoBeatYou + " ULTIZED THE ASSISTANCE OF " + NameOfAlly + " TO DEFEAT YOU! THIS IS FAIRLY UNFAIR, BUT FAIRNESS ISN'T A FACTOR WHEN DETERMINING HOW YOU WILL FARE IN A BATTLE, IT ALL COMES DOWN TO RAW POWER.";

                    // A second draw from Game1.Rnd, over 0 to 19. The extra sentence joins the
                    // line only when this draw returns 0.
                    if (Game1.Rnd.Next(0, 20) == 0)
                    {
                        Text += " BY THE WAY, RAW POWER IS A GREAT STOOGES ALBUM, IN CASE YOU HAVEN'T HEARD IT.";
                    }

                    TextList.Add(Text);
                }
                else if (WhichText == 8)
                {
                    TextList.Add(PlayerNameWhoBeatYou + " ALLIED WITH " + NameOfAlly + " TO DESTROY YOUR FORCES, AND STEAL YOUR LOOT... THE BEST WAY TO STOP THIS HAPPENING IS TO SPEND YOUR LOOT AS SOON AS YOU GET IT!");
                }
                else if (WhichText == 9)
                {
                    TextList.Add(PlayerNameWhoBeatYou + " WITH HELP FROM " + NameOfAlly + " DEFEATED YOU IN A GREAT BATTLE. IT WAS MORE EPIC THAN A SCENE FROM A TOLKIEN BOOK... IN FACT SEEING AS THIS GAME IS HAPPENING BEFORE TOLKEIN WAS BORN, THIS BATTLE INSPIRED HIM TO WRITE THOSE BOOKS IN THE FIRST PLACE. YOU SHOULD BE PROUD OF YOUR IMPACT ON THE LITERARY WORKS OF THE FUTURE.");
                }
            }
            

            // When present, the unlock notice comes after the flavour line and is the last entry.
            if (PVPForceUnlocked)
            {
                TextList.Add("PVP Has now been unlocked");
            }

            // For an index from 0 to 9 the list holds one line, or two with the unlock notice.
            return TextList;
        }

        /// <summary>
        /// Text for a battle this player defended. player is read for its display name and for the
        /// defended total, so it must not be null. Lines come back as flavour, total, then the
        /// optional unlock notice.
        /// </summary>
        internal static List<string> GetTextForPVPRemoteLoss(string PlayerNameWhoBeatYou, string NameOfAlly, Player player, bool PVPForceUnlocked)
        {
            List<string> TextList = new List<string>();
            // Same single draw as the win text; the solo set and the ally set below each cover 0
            // to 9.
            int WhichText = Game1.Rnd.Next(0, 10);

            if (string.IsNullOrEmpty(NameOfAlly))
            {
                if (WhichText == 0)
                {
                    TextList.Add(PlayerNameWhoBeatYou + " ATTEMPTED TO BATTLE YOU! BUT YOU ARE SO EPIC AND POWERFUL THAT THEY FLED FROM YOUR GARGANTUAN STRENGTH!");
                }
                else if (WhichText == 1)
                {
                    TextList.Add(PlayerNameWhoBeatYou + " ENGAGED YOU IN A BATTLE! BUT YOUR SUPER-POWERS AND DEDICATION TO TRAINING YOUR ARMY RESULTED IN YOU FORCING THEM INTO RETREAT!");
                }
                else if (WhichText == 2)
                {
                    TextList.Add(PlayerNameWhoBeatYou + " THOUGHT THEY COULD CRUSH YOU IN A BATTLE! THEY LOST AS YOU ARE BETTER THAN THEM, WELL IN THIS GAME AT LEAST! IN REAL LIFE I AM SURE YOU ARE SIMILARLY BALANCED INDIVIDUALS WITH A HEALTHY RESPECT FOR EACH OTHER.");
                }
                else if (WhichText == 3)
                {
                    TextList.Add(PlayerNameWhoBeatYou + " TOOK TO THE OCEAN TO FIGHT YOU, AND YOU WON! NO DOUBT THIS IS A HUGE BLOW FOR THEM... BUT THEY WILL BE BACK! A BATTLE CAN BE OVER, BUT THE WAR IS NEVER OVER!");
                }
                else if (WhichText == 4)
                {
                    TextList.Add(PlayerNameWhoBeatYou + " TRIED TO SNEAK IN AND STEAL YOUR LOOT! YOU MANAGED TO CRUSH THEM BEFORE THEY MADE A DENT IN YOUR RESERVES! YOU AND YOUR ARMY ARE PRETTY GREAT! OR AT LEAST " + PlayerNameWhoBeatYou + " THINKS SO.");
                }
                else if (WhichText == 5)
                {
                    // Index 5 adds a shout-out naming this player only when the main display name
                    // is non-empty; otherwise the base sentence stands alone.
                    string Text = PlayerNameWhoBeatYou + " TRIED TO FIGHT YOU, BUT LOST! YOU ARE FULL OF AWESOME! YOUR DEDICATION TO YOUR VILLAGE HAS MADE ERIC AND ALL THE OTHER VIKINGS PROUD TO BE LEAD BY YOU, THE MIGHTY GAME PLAYER!";
                    // The name is fetched twice, once for the check and once for the text.
                    if (!string.IsNullOrEmpty(player.socialData.GetMainDisplayName()))
                    {
                        Text += " THEY SHOUT " + player.socialData.GetMainDisplayName() + " IN APPRECIATION, BUT THEIR TINY VOICES ARE NOT LOUD ENOUGH TO ESCAPE THE MAGNETIC POWER OF YOUR DEVICE'S SPEAKER.";
                    }
                    TextList.Add(Text);
                }
                else if (WhichText == 6)
                {
                    TextList.Add(PlayerNameWhoBeatYou + " WAS COURAGEOUS ENOUGH TO ATTEMPT TO ATTACK YOU. BUT THEIR POWER WAS IN NO WAY ENOUGH TO OVERCOME THE WEIGHT OF YOUR POWERS! NOT THAT POWER WEIGHS ANYTHING, IT'S A METAPHOR FOR SOMETHING BIG... BUT POWER ISN'T BIG EITHER. YOU CAN'T MEASURE POWER IN ANY WAYS OTHER THAN VICTORY!");
                }
                else if (WhichText == 7)
                {
                    TextList.Add(PlayerNameWhoBeatYou + " TRIED TO BATTLE AGAINST YOU. YOUR ARMY TURNED UP THE NON-SUCK AND TURNED DOWN THE POWER OF LOSS, RESULTING IN AN EPIC VICTORY FOR YOU, SO " + PlayerNameWhoBeatYou + " RAN AWAY FULL OF FEAR, OR MILD DISAPPOINTMENT!");
                }
                else if (WhichText == 8)
                {
                    TextList.Add(PlayerNameWhoBeatYou + " WAS STUPID ENOUGH TO TAKE YOU ON IN A BATTLE TO THE DEATH! UNFORTUNATELY THEY DIED. BUT REMEMBER THIS IS A GAME, NO ONE REALLY DIES. APART FROM THE TINY VIKINGS, THEY DIE. THEIR POOR LITTLE DIGITAL VIKING SOULS SIT IN THE HALLS OF DIGITAL VALHALLA, BUT YOU NEED AN INTERNET CONNECTION FOR THEM TO GET THERE SO THEY ARE NOT TRAPPED ON YOUR DEVICE FOREVER.");
                }
                else if (WhichText == 9)
                {
                    TextList.Add(PlayerNameWhoBeatYou + " BATTLED YOU AND LOST! THIS IS PROBABLY SOMEWHAT DISAPPOINTING FOR THEM! BUT NOT FOR YOU! YOU ARE THE BEST VIKING COMMANDER AT COMMANDING, AND VIKING TRAINER AT TRAINING, AND THE BEST VIKING WEAPON FORGER AT FORGING, AND THE BEST VIKING STRATEGIST AT STRATEGIZING. YOU GET THE IDEA, YOU DON'T SUCK!");
                }
            }
            else
            {
                if (WhichText == 0)
                {
                    // With "A" and "B", index 0 gives "A Was allied with B But they still failed
                    // to defeat your army!".
                    TextList.Add(PlayerNameWhoBeatYou + " Was allied with " + NameOfAlly + " But they still failed to defeat your army!");
                }
                else if (WhichText == 1)
                {
                    TextList.Add(PlayerNameWhoBeatYou + " with " + NameOfAlly + " attacked you. Despite the fact that two are usually better than one, in this case they weren't. TAKE THAT, LOGIC!");
                }
                else if (WhichText == 2)
                {
                    TextList.Add(PlayerNameWhoBeatYou + " and " + NameOfAlly + " Attacked you together, but you were still stronger! Your strength is like a mighty strong strengthy strong thing, perhaps you are some kind of super-viking. are you?");
                }
                else if (WhichText == 3)
                {
                    TextList.Add(PlayerNameWhoBeatYou + " allied with " + NameOfAlly + " and attempted to defeat you! perhaps together " + PlayerNameWhoBeatYou + " Thought they could win... in reality they could not. The power you wield is amazing! but rememeber, with great power comes great responsibility.");
                }
                else if (WhichText == 4)
                {
                    TextList.Add(PlayerNameWhoBeatYou + " fought alongside " + NameOfAlly + " against you, but much like the day destroys the night, you vanquished their best efforts!");
                }
                else if (WhichText == 5)
                {
                    TextList.Add(PlayerNameWhoBeatYou + " took to the seas with " + NameOfAlly + " hoping to steal your precious loot, they failed! why? because you are captain epicawesomegreatperson that's why!");
                }
                else if (WhichText == 6)
                {
                    TextList.Add(PlayerNameWhoBeatYou + " and " + NameOfAlly + " tried to raid your loot beach, but they lost against your better trained army! be vigilant! they will come back stronger and with more might than before!");
                }
                else if (WhichText == 7)
                {
                    TextList.Add(PlayerNameWhoBeatYou + " thought that with the help of " + NameOfAlly + " they could beat you! but no, their combined forces failed to make a dent in your defences. You are impervious to harm! unbeatable! uncrushable! the undisputed king/queen of the viking world! well until someone beats you at least.");
                }
                else if (WhichText == 8)
                {
                    // Index 8 names this player when a display name exists; without one it falls
                    // back to the same sentence as index 0.
                    if (!string.IsNullOrEmpty(player.socialData.GetMainDisplayName()))
                    {
                        TextList.Add(PlayerNameWhoBeatYou + " and " + NameOfAlly + " Said together we can beat " + player.socialData.GetMainDisplayName() + ", but oh, how wrong they were!");
                    }
                    else
                    {
                        TextList.Add(PlayerNameWhoBeatYou + " Was allied with " + NameOfAlly + " But they still failed to defeat your army!");
                    }
                }
                else if (WhichText == 9)
                {
                    // Both names take a possessive, for example "A's AND B's BATTLECRIES ...".
                    TextList.Add(PlayerNameWhoBeatYou + "'s AND " + NameOfAlly + "'s BATTLECRIES could be heard throughout your village, but your forces valiantly pushed them back! You are making a legend with your mighty army!");
                }
            }
            // Added on every call, after the flavour line. It shows the stat's value at call time,
            // so this battle is counted only if the caller updated the stat before calling.
            TextList.Add("Total PVP battles defended is now: " + player.stats.pvp_remoteBattlesDefendedAgainst_thisplayerWon_remoteplayerLost.ToString());
            
            if (PVPForceUnlocked)
            {
                TextList.Add("PVP Has now been unlocked");
            }


            // Example: solo index 2, a total of 4 and the unlock flag set give three lines: the
            // flavour sentence, "Total PVP battles defended is now: 4", and "PVP Has now been
            // unlocked".
            return TextList;
        }

        /// <summary>
        /// Text for a raid stopped by the nemesis setting. There is no ally variant; only the other
        /// player's name goes into the sentence, and one of ten lines is followed by the optional
        /// unlock notice.
        /// </summary>
        internal static List<string> GetTextForNemesisLoss(string PlayerNameWhoBeatYou, Player player, bool PVPForceUnlocked)
        {
            List<string> TextList = new List<string>();
            // Index 0 to 9 picks the line; with index 3 and name "A" the result begins "A Was
            // surprised by your nemesis defences!".
            int WhichText = Game1.Rnd.Next(0, 10);

            if (WhichText == 0)
            {
                TextList.Add(PlayerNameWhoBeatYou + " TRIED TO RAID YOUR TOWN! BUT THEY WERE BLOCKED BY YOUR NEMESIS TRAINED MONSTER!");
            }
            else if (WhichText == 1)
            {
                TextList.Add(PlayerNameWhoBeatYou + " UNLEASHED THEIR MIGHTIEST ATTACK ON YOU! BUT BEING YOUR NEMESIS MADE THEM SUCCUMB TO YOUR POWERFUL DEFENCES!");
            }
            else if (WhichText == 2)
            {
                TextList.Add(PlayerNameWhoBeatYou + " Was thwarted by your nemesis setting! It's fun taking things from people who were trying to take things from you! instant karma. I wish instant karma applied to more things in life, like people who are mean to animals!");
            }
            else if (WhichText == 3)
            {
                TextList.Add(PlayerNameWhoBeatYou + " Was surprised by your nemesis defences! Your prediction of their treachery was accurate!");
            }
            else if (WhichText == 4)
            {
                TextList.Add(PlayerNameWhoBeatYou + " attempted to attack you, but your nemesis defence totally stopped them! they walked straight into your trap!");
            }
            else if (WhichText == 5)
            {
                TextList.Add(PlayerNameWhoBeatYou + " believed you would not possibly defend against them, so they attacked, but your nemesis hunter banished them! and took their loot!");
            }
            else if (WhichText == 6)
            {
                TextList.Add(PlayerNameWhoBeatYou + " was fended off by your nemesis hunter! your tactical mastery is without measure!");
            }
            else if (WhichText == 7)
            {
                TextList.Add(PlayerNameWhoBeatYou + " came to destroy you! but you were prepared! your nemesis hunter was ready to crush them! Congratulations! you are awesome!");
            }
            else if (WhichText == 8)
            {
                TextList.Add(PlayerNameWhoBeatYou + " Attacked you, but it backfired! your nemesis hunter defended against them! and now you have some of what they had!");
            }
            else if (WhichText == 9)
            {
                TextList.Add(PlayerNameWhoBeatYou + " attacked you, thinking they had what it took to destroy you. but your friend never expected you to have set them as your nemesis! Your predictive powers are amazing! are you a mage?");
            }

            // Unlike the defended-battle text, no running total is added here, so the list holds
            // one or two lines.
            if (PVPForceUnlocked)
            {
                TextList.Add("PVP Has now been unlocked");
            }

            return TextList;
        }
    }
}
