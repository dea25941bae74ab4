namespace FendeMex.TutorialSystem
{
    /// <summary>
    /// Imported statically by the first time user funnel; nothing is read from it.
    /// </summary>
    static class TutorialMessageDatabase
    {
    }
}
