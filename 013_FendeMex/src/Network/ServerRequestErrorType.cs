/*
 * Public result codes for server requests, numbered by position.
 */
namespace FendeMex.Network
{
    public enum ServerRequestErrorType
    {
        /// <summary>
        /// NoError_EverythingIsGreat is 0 and therefore the default value, so a result field that
        /// was never assigned reads as success, not as Unnasigned_None.
        /// </summary>
        NoError_EverythingIsGreat, NoInternet, ServerTimeOut,

        /// <summary>
        /// The values in this block run from 3 to 5.
        /// </summary>
        Facebook_WrongPixID, Facebook_RejectAToken, Lerderboard_PlayerCheated,
        LocalGamesideTimeOut, NoCloudSaveWasFoundToDownload, RelicWasNotSmashed_SomeoneElseJustSMashedIt_TryAgain,
        /// <summary>
        /// PollInbox_NoNewMessages is 9.
        /// </summary>
        PollInbox_NoNewMessages,
        NoEventWasFound,
        SerchByFriendCode_UserDidNotExist,
        EventWasNoLongerRunningWhenScoreWasSubmitted,
   EventNoMoreAttempts,
        /// <summary>
        /// Unnasigned_None is 14, the last value.
        /// </summary>
        Unnasigned_None
    }
}
