/*
 * Picks the localized label for a speech-bubble button from its type and, for Yes, from the
 * current menu state and town tutorial. No and Done map straight to fixed text ids, Yes depends on
 * the screen, and any other type yields an empty string. TextBoxButtonManager calls it when a
 * button is set up, so the label reflects the state at that moment.
 */
using Localization = SEngine.Localization;
namespace FendeMex.TownMenu.TextBoxBuutons
{
    internal class ButtonNames
    {
        internal static string GetButtonText(ButtonType buttontype)
        {
            // Stays empty for any button type that has no case below.
            string text = "";

            switch (buttontype)
            {
                case ButtonType.No:
                    text = global::SEngine.Localization.Localization.GetText(1492); //Not Now.
                    break;

                case ButtonType.Yes:

                    // At the pier and on returning from a raid, Yes means set off raiding, except
                    // while the tutorial is introducing Daldania, when it is a greeting.
                    if (menuStateManager.menustate == MenuState.Pier || menuStateManager.menustate == MenuState.PierSetUp || menuStateManager.menustate == MenuState.ReturnFromRaid)
                    {
                        if (TutorialSystem.TownMenuTutorial.TownTutorialManager.activetowntutorial == TutorialSystem.TownMenuTutorial.ActiveTownTutorial.ShowDaldania)
                        {
                            text = global::SEngine.Localization.Localization.GetText(1493); //Wave Hi.
                        }
                        else
                        {
                            text = global::SEngine.Localization.Localization.GetText(1494); //Go Raiding!.
                        }
                    }
                    else if (menuStateManager.menustate == MenuState.BoatYard || menuStateManager.menustate == MenuState.BoatYardSetUp)
                    {
                        text = global::SEngine.Localization.Localization.GetText(1495); //Build Shop.
                    }
                    else if (menuStateManager.menustate == MenuState.TownHub || menuStateManager.menustate == MenuState.TownHubSetUp)
                    {
                        text = global::SEngine.Localization.Localization.GetText(1496); //Open Tower.
                    }
                    else
                    {
                        // Any other menu state falls back to the plain Yes text.
                        text = global::SEngine.Localization.Localization.GetText(1497);//Yes.
                    }
                    break;

                case ButtonType.Done:
                    text = global::SEngine.Localization.Localization.GetText(1498); //Ok.
                    break;

            }

            return text;
        }
    }
}
