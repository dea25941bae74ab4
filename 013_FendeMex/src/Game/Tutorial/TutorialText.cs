/*
 * Returns tutorial strings from the localization table by fixed index.
 */
namespace FendeMex.Game.Tutorial
{
    class TutorialText
    {
        internal static string GetTutorialText_HoldTheButton()
        {
            return SEngine.Localization.Localization.GetText(304);
        }

        internal static string GetReloadText(int TextIndex)
        {
            string Text;
            Text = SEngine.Localization.Localization.GetText(305);
            // Only an index of 1 selects the second reload line; any other value, including 0,
            // gives the first.
            if (TextIndex == 1)
            {
                Text = SEngine.Localization.Localization.GetText(306);
            }
            return Text;
        }
    }
}
