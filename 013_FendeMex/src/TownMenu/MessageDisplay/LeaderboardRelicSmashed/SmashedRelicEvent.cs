/*
 * Applies a relic smash to the local player as soon as it is constructed. It asks the progress
 * data for a random relic to destroy. If one is found, it marks that relic destroyed with the
 * sender's id and name from the message and saves the player. The public fields report the outcome
 * to the caller.
 */
using System.Collections.Generic;
using FendeMex.Network.Messages.MessageTypes;

namespace FendeMex.TownMenu.MessageDisplay.LeaderboardRelicSmashed
{
    class SmashedRelicEvent
    {
        public bool PlayerHadRelicsLeftToSmash;
        List<int> RelicIndexesThatCanBeTaken;
        public int TrophyIndexToSmash;
        public int Wave;
        public SmashedRelicEvent(Player player, Message_SimpleRelicSmash message_simpleRelicSmash)
        {
            RelicIndexesThatCanBeTaken = new List<int>();
            TrophyIndexToSmash = -1;
            player.trophy_andworldprogress.GetIndexOfRandomTrophyToDestroy(out TrophyIndexToSmash, out Wave, player, false);

            // A negative index means no relic was available, so nothing is marked or saved.
            if (TrophyIndexToSmash >-1)
            {
                PlayerHadRelicsLeftToSmash = true;

                

                player.trophy_andworldprogress.SetTrophyDestroyedByOtherPlayer(Wave, TrophyIndexToSmash, message_simpleRelicSmash.UIDOfAttacker, message_simpleRelicSmash.DisplayNameOfAttacker);
                player.SaveThisPlayer(false, false);
            }
            else
            {
                PlayerHadRelicsLeftToSmash = false;
            }
        }
    }
}
