/*
 * Builds the text the town menu's message display shows to a player. Two helpers queue a finished
 * general announcement on MessageDisplaySystem.PendingMessages for the given player, with a
 * localized body under a localized heading. The other two only return lists of body strings, one
 * page per entry, and leave building and queuing the message to the caller.
 */
using System.Collections.Generic;
using Spring.Comms;
using SEngine.Localization;
using FendeMex.Network.Messages.MessageTypes;
using FendeMex.Network;

namespace FendeMex.TownMenu.MessageDisplay
{
    class AddDefaultMessages
    {
        /// <summary>
        /// Queues a one-page announcement. Both the body and the heading are fetched from
        /// Localization by numeric id.
        /// </summary>
        internal static void AddNoInternetMessage(Player player)
        {
            List<string> xs = new List<string>();

            xs.Add(Localization.GetText(1874));

            MessageBase_GeneralAnnouncement gfx = new MessageBase_GeneralAnnouncement(xs, Localization.GetText(1708));
            MessageDisplaySystem.PendingMessages.AddNewmessage(gfx, player);
        }

        /// <summary>
        /// Same shape as AddNoInternetMessage; only the two localization ids for body and heading
        /// differ.
        /// </summary>
        internal static void AddPurchaseErrorMessage(Player player)
        {
            List<string> xs = new List<string>();

            xs.Add(Localization.GetText(1876));

            MessageBase_GeneralAnnouncement gfx = new MessageBase_GeneralAnnouncement(xs, Localization.GetText(1877));
            MessageDisplaySystem.PendingMessages.AddNewmessage(gfx, player);
        }

        /// <summary>
        /// Returns three or four pages. The first is the invitation naming the requester. An extra
        /// warning page is added only when the player leads a party that already has members. Two
        /// closing notes follow, and the last one names the requester again. The player argument is
        /// read only for the warning check.
        /// </summary>
        internal static List<string> getPartyRequest(Player player, Message_PartyRequestPlayer message)
        {
            List<string> xs = new List<string>();

            xs.Add(message.DisplayNameOfPlayerMakingRequest + " HAS ASKED YOU TO JOIN THEIR EVENT PARTY!~~BY JOINING FORCES YOU CAN COMBINE YOUR SCORES IN THE EVENTS! THIS GIVES YOU A GREATER CHANCE OF REACHING THE TOP OF THE LADERBOARDS AND EARNING SPECIAL REWARDS!");

            if (player.party.PlayerIsPartyLeader && player.party.partymembers.Count > 0)
            {
                xs.Add("IMPORTANT!!~~YOU ARE ALREADY IN A PARTY, ACCEPTING THIS REQUEST WILL RESULT IN YOU LEAVING THAT PARTY, AND RESETING YOUR SCORES!~~BE CAREFUL!!");
            }

            xs.Add("YOU CAN LEAVE A PARTY AT ANY TIME FROM THE EVNTS SCREEN, BUT DOING SO WILL RESET YOUR SCORE FOR THE ACTIVE EVENT");

            xs.Add("YOU CAN ALSO INVITE YOUR OWN FRIENDS TO JOIN THE PARTY, HOWEVER, ALL REQUESTS WILL NEED TO GO VIA " + message.DisplayNameOfPlayerMakingRequest + " FOR APPROVAL");

            return xs;
        }

        /// <summary>
        /// Always returns two pages, and the first names the party leader from the message. The
        /// player argument is not read.
        /// </summary>
        internal static List<string> getPartyKickRequest(Player player, Message_PartyKickPlayer message)
        {
            List<string> xs = new List<string>();

            xs.Add("SORRY! BUT " + message.PartyLeaderName + " Has requested you leave their event party.~~This can happen for a lot of different reasons, they may have stopped playing the game, or not want to participate in this event. The parties in the game are fairly small, this can limit some people, but it also makes it easy for everyone to build a strong competetive group easily.");

            xs.Add("For now, We expect Parties in the game to be temporary. So just head out there and join another one and start battling!");

            return xs;
        }
    }
}
