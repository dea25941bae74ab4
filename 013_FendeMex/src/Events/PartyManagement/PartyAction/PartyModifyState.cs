/*
 * Lists nine party-slot selection cases, split by what was selected and by party-leader,
 * sole-member or friend status, plus None at 9, which is not the default value.
 */
namespace FendeMex.Events.PartyManagement.PartyAction
{
    internal enum PartyModifyState
    {
        SelectedEmptySlot_PlayerIsPartyLeader,
        SelectedEmptySlot_PlayerIsNotPartyLeader,
        SelectedPlayer_LocalPlayerIsPartyLeader,
        SelectedPlayer_PlayerisNOTPatyLeader,
        SelectedPlayer_PlayerIsOnlyPartyMember,
        SelectedOtherPlayer_LocalPlayerIsPartyLeader,
        SelectedOtherPlayer_LocalPlayerIsNOTPartyLeader,
        SelectedOtherPlayer_PlayerIsPartyLeader_IsNotFriend,
        SelectedOtherPlayer_LocalPlayerIsNOTPartyLeader_IsNotFriend,
        None
    }
}
