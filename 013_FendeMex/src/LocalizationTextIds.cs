namespace FendeMex
{
    /// <summary>
    /// Text ids of the town tutorials' lines, numbered on from the custom adverts' ids (TEXT_IDENTIFIERS ends at 2774).
    /// </summary>
    static class LocalizationTownMenu
    {
        internal const int introtutorial1 = 2775, introtutorial2 = 2776,
            BuyANewBoatHeading = 2777, BuyANewBoat1 = 2778, BuyANewBoat2 = 2779, BuyANewBoat3 = 2780,
            MergeWeaponsReminderHeading = 2781, MergeWeaponsReminder1 = 2782, MergeWeaponsReminder2 = 2783,
            UnassignedWeaponsHeading = 2784, UnassignedWeapons1 = 2785, UnassignedWeapons2 = 2786,
            hasheroreadytoascendheading = 2787, hasheroreadytoascend1 = 2788, hasheroreadytoascend2 = 2789, hasheroreadytoascend3 = 2790;
    }

    static class LocalizationGeneral
    {
        internal const int odintakesrelicheading = 2791, odintakesrelic1 = 2792, odintakesrelic2 = 2793, odintakesrelic3 = 2794;
    }

    static class LocalizationString
    {
        internal const int HUB_MENUHOTSPOT_RESPENDHS = 2795;
    }

    static class Text
    {
        internal const int GlobalWorldBoss_Time_Ended = 2796;
    }
}
