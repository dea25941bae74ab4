/*
 * Purposes of the friends list viewer and the columns of a friend entry.
 */
namespace FendeMex.Network.Social.GameFriendViewer
{
    enum FRIENDSLISTVIEWERTYPE
    {
        SelectOnUserForBattle ,
        /// <summary>
        /// None is 3, and SelectFriendFromMakeClan after it is 4, so None does not mark the end of
        /// the list.
        /// </summary>
        SelectPeopleToSendMessageTo_ForPartySelect, SelectNemesis, None, SelectFriendFromMakeClan
    }
    /// <summary>
    /// Name is pinned to 0, and CheckBox is 4.
    /// </summary>
    enum FriendEntryBoxType
    {
        Name = 0, Face,Party,Clan, CheckBox
    }
}
