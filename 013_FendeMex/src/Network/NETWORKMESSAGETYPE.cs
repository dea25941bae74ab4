/*
 * Public network message kinds, numbered by position.
 */
namespace FendeMex.Network
{
    public enum NETWORKMESSAGETYPE
    {
        /// <summary>
        /// EventUpdate is 0, so an unset message type reads as EventUpdate.
        /// </summary>
        EventUpdate,
        VersionMessage, GeneralNotification, 

        TargettedNotification, 
        /// <summary>
        /// The explicit 4 matches the position LostRelic already has after the three members above.
        /// Any member inserted above it would make two names share a value, because numbering would
        /// then collide with this fixed 4.
        /// </summary>
        LostRelic = 4,
        /// <summary>
        /// Numbering resumes from LostRelic, so BestRunBeaten is 5.
        /// </summary>
        BestRunBeaten,
        NewFriendStartedPlaying,
        PrizeWin,
        SpecialIAPOffer,
        LeaderBoardCheat_ResetScoreToSuppliedValue,
        ServerPurchaseNotAvailable,
        PVP_BattleResult,
        SelvanexUIDReplaced,
        VikingsUIDReplaced,
          /// <summary>
          /// None is 14.
          /// </summary>
          None
    }
}
