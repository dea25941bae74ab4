/*
 * Names the steps of a treasure sequence, from WaitingToStart at zero to Complete at 5.
 */
namespace FendeMex.VikingCharacters.VillagePeople.TreasureTrackerGirl
{
    enum TREASURESTATE
    {
        WaitingToStart,
        ShowingIntroSpeech,
        GivingShit,
        WaitingForGachaToBeDone,
        ShowingPostText,
        Complete
    }
}
