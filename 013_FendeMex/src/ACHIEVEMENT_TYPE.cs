/*
 * Names the achievements as an enum with implicit numbering starting at 0, plus a COUNT marker;
 * further achievements are listed after it.
 */
namespace FendeMex
{
    internal enum ACHIEVEMENT_TYPE
    {
        hasBuiltTheSecondBoat,
        hasBuiltTheThirdBoat,
        hasBuiltTheFifthBoat,
        hasBuiltTheTenthBoat,
        HasMetMaria,
        HasMetMariaFiftyTimes,
        HasCheckedInOn10DifferentDays,
        HasCheckedInOn25DifferentDays,
        hasCheckedInOn50DifferentDays,
        hasCheckedInOn100DifferentDays,
        hasBeatenWave5,
        hasBeatenWave15,
        HasReachedTheSecondJourney,
        HasReachedTheThrirdJourney,
        HasReachedBuiltTheTownStatue,
        HasUnlocked10Heroes,
        HasUnlocked40Heroes,
        HasLevelledUpAHero,
        HasLevelledUpAHeroToLevel5,
        hasCollected10UniqueWeapons,
        hasCollected50UniqueWeapons,
        HasForgedAWeapon,
        HasForgedAweaponToMaximimLevel,
        HasForgedTenWeapons,
        HasForgedOneHundredWeapons,
        HasForgedOneThousandWeapons,
        HasDestroyedafriendsrelic,
        HasDestroyedTenfriendsrelics,
        Secret_HasShownMercy,
        /// <summary>
        /// COUNT is 29, one past the 29 achievements above it, so it counts only those. The entries
        /// below it continue at 30 through 37.
        /// </summary>
        COUNT,

        HasPlayedAworlkdEvent,
        HasPlayedTenWorldEvents,
        HasPlayedAWorldEventWith3OtherFriends,
        HasPlayedOneHunderedWorldEvents,

        HasWonAPVP,
        HasWonPVP10Times,
        HasWonPVP100Times,

        Secret_HasEvolvedAWeapon,
    }
}
