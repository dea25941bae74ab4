/*
 * Builds the text Odin speaks when the player beat leaderboard friends but lost their ship,
 * explaining that the high score will not be recorded. With exactly one friend beaten, one of the
 * single-name taunts is picked at random. Otherwise the beaten names are joined with commas and
 * one of seven group taunts is picked. A general default message is returned whenever the drawn
 * number has no matching case.
 */
using System.Linq;
using Microsoft.Xna.Framework;

namespace FendeMex.SmashFriendRelic.smash
{
  class OdinDestructionTextGetter
  {
    internal static string GetOdinFailedToSmashRelicText(Player player)
    {

      // The default text names no friend and is kept when the chosen number matches no case.
      string OutputString = "OH, YOU ALSO DON'T GET TO KEEP YOUR HIGH SCORE! WHICH IS ESPECIALLY " +
            "SAD, SEEING AS YOU BEAT ONE OF YOUR FRIENDS!";

      // Only a count of exactly one uses the single-friend texts. Zero and two or more both go to
      // the list branch.
      if (player.livestats.LeaderboardFriendsJustBeaten.Count == 1)
      {
        string Opponents = player.livestats.LeaderboardFriendsJustBeaten[0].PlayerDisplayName;

        // The switch covers 0 to 7 and 9 to 10. A draw of 8, or any other unmatched value, returns
        // the default text.
        int rng = Game1.Rnd.Next(0, 11);
        switch (rng)
        {
          case 0:
            // Each single-friend text splices the friend's display name in where Opponents
            // appears, and case 9 uses it twice.
            OutputString = "Well, that's a shame, even though you beat " + Opponents + " you can't log your score, because you lost your ship to the sea!";
            break;
          case 1:
            OutputString = "Sinking your ship, might seem fun at the time, but in this instance it means that your score " +
             "won't be registered on the server, which means " + Opponents + " remains above you on the leaderboards!";
            break;
          case 2:
            OutputString = "Welcome to the highscore relic smashing area, sadly you shouldn't be here because your ship was lost to the waves! This means " +
              Opponents + " remains undefeated!";
            break;
          case 3:
            OutputString = "All that hard rowing should have given you a chance of inflicting damage on " + Opponents + ". But no, you could only do that if you managed not to sink " +
              "your ship!";
            break;
          case 4:
            OutputString = "This is interesting, " + Opponents + " had a worse score than you. are they actually your real friend? or one of those fake facebook " +
              "friends you keep around just for curiosities sake? anyway, your victory won't be recorded, because you lost your ship!";
            break;
          case 5:
            OutputString = "On line 1138 of the last vikings rule sheet, it clearly states that no high score will be recorded if you sink your boat. This is especially sad, as in this case you " +
              "would have beaten " + Opponents + "!";
            break;
          case 6:
            OutputString = "I Odin, have come to this mortal land to mock you briefly. you had it all in your hands! victory was yours, even " + Opponents + " had been defeated! but then, you went and " +
              "threw it all away by sinking your boat!";
            break;
          case 7:
            OutputString = Opponents + " was ready to feel the sorrow of slipping beneath you on the leaderboard, but no! you had to go and sink your ship, I actually feel a bit sad, I think you are better then they are at this game, so you " +
              "deserve the victory!";
            break;
          case 9:
            OutputString = "You are the greatest rower I have ever seen! even better than " + Opponents + ". Oh wait, it says here that you lost your ship, well sadly that means " + Opponents + " will stay above you! " +
              "Your score will only be recorded if you bring your boat back in one piece.";
            break;
          case 10:
            OutputString = "Are you OK? all that fire and dragons and stuff had me worried for a minute! Oh you are, well OK, stop sinking those ships! in this case you had " +
              Opponents + "! You were above him! then you lost everything by sinking! still there is always next time! Ganbatte!... wait, I am not japanese, I mean good luck.";
            break;
        }
      }
      else
      {
        //mulple people beaten!
        string Opponents = string.Join(", ", player.livestats.LeaderboardFriendsJustBeaten.Select(f => f.PlayerDisplayName))??"";

        // The names were joined with ", ", so friends A, B and C read as "A, B, C". With no
        // friends the name is an empty string. The seven cases here are numbered 0 to 6, matching
        // the range passed to Next.
        int rng = Game1.Rnd.Next(0, 7);
        switch (rng)
        {
          case 0:
            // Most group texts say "your friend" before the joined names, so the wording fits one
            // name or a list.
            OutputString = "You beat your friend, " + Opponents + "! it's a shame none of those scores will be registered, you shoud try to keep your boat above water next time and finish a raid!";
            break;
          case 1:
            OutputString = "Wow! What an amazing run! you managed to beat your friend, " + Opponents + ". I must say, I was watching the whole thing! it was so exciting, so why did you have to sink your boat!? I know you can do it next time!";
            break;
          case 2:
            OutputString = "Well that's disappointing! you beat " + Opponents + " but you lost your vessel to the waves. I know you can do it next time! I know because I am Odin and I know everything!";
            break;
          case 3:
            OutputString = "It's heartening to know you have the raw skill to defeat your friend, " + Opponents + ". it's just a shame that you didn't keep your boat above water for long enough to reach safety, as a result no one will " +
              "hear of your amazing run! you will be able to do it next time!";
            break;
          case 4:
            OutputString = "I know you beat " + Opponents + ", but sadly we don't store the scores of people who sink their boats. I think the game designers at Aldezo are very mean for making this rule, you should write to them and complain.";
            break;
          case 5:
            OutputString = "It's stunning, you are so graceful on the water, you glide like a hydra! anyway, you even though you beat " + Opponents + ", sadly it won't count for anything, as your boat is now resting at the bottom of the " +
              "ocean waiting to be recovered by friendly old poseidon.";
            break;
          case 6:
            OutputString = "Your friends should be afraid of you! I know you can beat their scores again if you try harder, to think " + Opponents + " were defeated this run! next time, just try to keep your boat above water so we " +
              "can register the score!";
            break;
        }
      }



      // Every path returns a non-empty string: either the default or one of the case texts.
      return OutputString;
    } // Issue arises we cant register highscore if player loses their ship. gotta tell them this
  }
}
