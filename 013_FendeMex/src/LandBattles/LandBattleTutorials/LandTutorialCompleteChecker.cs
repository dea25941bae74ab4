namespace FendeMex.LandBattles.LandBattleTutorials
{
    /// <summary>
    /// Holder of the statics that the special-attack queue imports; LandTutorialChecker decides
    /// which land battle tutorial runs.
    /// </summary>
    class LandTutorialCompleteChecker
    {
        internal static class TutorialCompleteChecker_Statics
        {
        }
    }
}
