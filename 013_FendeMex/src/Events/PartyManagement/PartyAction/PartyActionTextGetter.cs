/*
 * Builds the valkyrie's help message for a PartyModifyState. It picks a fixed paragraph for each
 * state; the two not-friend states append an extra note to the paragraph of their friend
 * counterparts. It then appends one suffix: a Facebook sign-in request when PlayerHasFacebook is
 * false, or a note about friends not playing when the player has Facebook but PlayerHasFriends is
 * false. The tilde separators in the strings are kept as written.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using SEngine;
using FendeMex.GenericUI;
using FendeMex.TownMenu;

namespace FendeMex.Events.PartyManagement.PartyAction
{
    class PartyActionTextGetter
    {

        /// <summary>
        /// PartyActionTextManager passes the party leader's name as KingDisplayName and whether the
        /// party has other members as PlayerHasFriends.
        /// </summary>
        internal static string GetValkyrieText(PartyModifyState messagetype, bool OtherPlayerIsFriend, string OtherPlayerDisplayName, string KingDisplayName, bool PlayerHasFriends, bool PlayerHasFacebook)
        {
            // Returned unchanged, plus any suffix, when the state matches none of the branches.
            string message = "Nothing To Say";


            if (messagetype == PartyModifyState.SelectedEmptySlot_PlayerIsPartyLeader)
            {
                message = "You can select friends from the list of you friends that are currently playing the last vikings.~~Just tick all the people you would like to invite.~~Add as many as you like, but once your party is full all other players will be rejected";
            }
            else if (messagetype == PartyModifyState.SelectedEmptySlot_PlayerIsNotPartyLeader)
            {
                message = "You can invite people to this party, however the invites will need to be approved by the current party leader before being sent as this is not your party.~~Select your friends to invite them";
            }
            else if (messagetype == PartyModifyState.SelectedPlayer_LocalPlayerIsPartyLeader)
            {
                message = "If you would like to leave this party you can give ownership to another player.~~Be aware that you score will no longer be counted towards the current event for this team, and you will not be eligable for any rewards the party might earn from this event~~Would you like to leave the party and assign a new party leader?";
            }
            else if (messagetype == PartyModifyState.SelectedPlayer_PlayerisNOTPatyLeader)
            {
                message = "You can leave a party at any time, just be aware that you score will no longer contribute to the score of the currently active event for this party, and you will not be elligable for any of the event rewards that this party might earn";
            }
            else if (messagetype == PartyModifyState.SelectedPlayer_PlayerIsOnlyPartyMember)
            {
                message = "You are the only member of this party, invite your friends to join your party by tapping on the invite buttons.";
            }
            else if (messagetype == PartyModifyState.SelectedOtherPlayer_LocalPlayerIsPartyLeader)
            {
                // When the local leader selects another member, the text explains removing that
                // player.
                message = GetSelectedLeader();
            }
            else if (messagetype == PartyModifyState.SelectedOtherPlayer_LocalPlayerIsNOTPartyLeader)
            {
                // Only this branch and its not-friend variant use the selected player's display
                // name.
                message = GetOtherSelectedPlayer(OtherPlayerDisplayName);
            }
            else if (messagetype == PartyModifyState.SelectedOtherPlayer_PlayerIsPartyLeader_IsNotFriend)
            {
                message = GetSelectedLeader() + AddExtraTextForAddingFreind();
            }
            else if (messagetype == PartyModifyState.SelectedOtherPlayer_LocalPlayerIsNOTPartyLeader_IsNotFriend)
            {
                message = GetOtherSelectedPlayer(OtherPlayerDisplayName) + AddExtraTextForAddingFreind();
            }

            // The Facebook check takes priority, so a player with neither Facebook nor friends
            // only gets the sign-in suffix. That suffix is appended with no leading separator,
            // while the friends suffix begins with a tilde.
            if (!PlayerHasFacebook)
            {
                message += "To add friends, you must have signed in to facebook, and have friends who are already playing the last vikings. Please help out my game  developer creators, and ask your friends to start playing the last vikings today!";
            }
            else if (!PlayerHasFriends)
            {
                message += "~If none of your friends are currently playing the last vikings then you will not be able to select them. Ask your friends to join!";
            }

            return message;
        }


        /// <summary>
        /// Shared text about removing a member, used by both leader-selects-other states.
        /// </summary>
        static string GetSelectedLeader()
        {
            return "You can remove this player from the party~~In doing so their scroe will be removed from your total.~~If a player has activeley contributed to the current event, then I think it's a bit men to remove them from your party, don't you!?";
        }

        /// <summary>
        /// Puts the selected player's name in front of a fixed sentence.
        /// </summary>
        static string GetOtherSelectedPlayer(string OtherPlayerDisplayName)
        {
            return OtherPlayerDisplayName + " is also in your party.";
        }

        /// <summary>
        /// Extra note appended only for the not-friend states.
        /// </summary>
        static string AddExtraTextForAddingFreind()
        {
            return "~~This player is currently not in you challengers list! if you would like to add them, you can do so by tapping the add button";
        }


    }
}
