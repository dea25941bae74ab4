namespace FendeMex.TownMenu.TextBoxBuutons
using Localization = SEngine.Localization;
{
using Localization = SEngine.Localization;
    internal class ButtonNames
using Localization = SEngine.Localization;
    {
using Localization = SEngine.Localization;
        /// <summary>
using Localization = SEngine.Localization;
        /// Yes changes its wording with the current menu; an unlisted button type gives an empty
using Localization = SEngine.Localization;
        /// string.
using Localization = SEngine.Localization;
        /// </summary>
using Localization = SEngine.Localization;
        internal static string GetButtonText(ButtonType buttontype)
using Localization = SEngine.Localization;
        {
using Localization = SEngine.Localization;
            string text = "";
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
            switch (buttontype)
using Localization = SEngine.Localization;
            {
using Localization = SEngine.Localization;
                case ButtonType.No:
using Localization = SEngine.Localization;
                    text = global::SEngine.Localization.Localization.GetText(1492); //Not Now.
using Localization = SEngine.Localization;
                    break;
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                case ButtonType.Yes:
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                    // At the pier and on returning from a raid, Yes means set off raiding, except
using Localization = SEngine.Localization;
                    // while the tutorial is introducing Daldania, when it is a greeting.
using Localization = SEngine.Localization;
                    if (menuStateManager.menustate == MenuState.Pier || menuStateManager.menustate == MenuState.PierSetUp || menuStateManager.menustate == MenuState.ReturnFromRaid)
using Localization = SEngine.Localization;
                    {
using Localization = SEngine.Localization;
                        if (TutorialSystem.TownMenuTutorial.TownTutorialManager.activetowntutorial == TutorialSystem.TownMenuTutorial.ActiveTownTutorial.ShowDaldania)
using Localization = SEngine.Localization;
                        {
using Localization = SEngine.Localization;
                            text = global::SEngine.Localization.Localization.GetText(1493); //Wave Hi.
using Localization = SEngine.Localization;
                        }
using Localization = SEngine.Localization;
                        else
using Localization = SEngine.Localization;
                        {
using Localization = SEngine.Localization;
                            text = global::SEngine.Localization.Localization.GetText(1494); //Go Raiding!.
using Localization = SEngine.Localization;
                        }
using Localization = SEngine.Localization;
                    }
using Localization = SEngine.Localization;
                    else if (menuStateManager.menustate == MenuState.BoatYard || menuStateManager.menustate == MenuState.BoatYardSetUp)
using Localization = SEngine.Localization;
                    {
using Localization = SEngine.Localization;
                        text = global::SEngine.Localization.Localization.GetText(1495); //Build Shop.
using Localization = SEngine.Localization;
                    }
using Localization = SEngine.Localization;
                    else if (menuStateManager.menustate == MenuState.TownHub || menuStateManager.menustate == MenuState.TownHubSetUp)
using Localization = SEngine.Localization;
                    {
using Localization = SEngine.Localization;
                        text = global::SEngine.Localization.Localization.GetText(1496); //Open Tower.
using Localization = SEngine.Localization;
                    }
using Localization = SEngine.Localization;
                    else
using Localization = SEngine.Localization;
                    {
using Localization = SEngine.Localization;
                        text = global::SEngine.Localization.Localization.GetText(1497);//Yes.
using Localization = SEngine.Localization;
                    }
using Localization = SEngine.Localization;
                    break;
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                case ButtonType.Done:
using Localization = SEngine.Localization;
                    text = global::SEngine.Localization.Localization.GetText(1498); //Ok.
using Localization = SEngine.Localization;
                    break;
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
            }
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
            return text;
using Localization = SEngine.Localization;
        }
using Localization = SEngine.Localization;
    }
using Localization = SEngine.Localization;
}
using Localization = SEngine.Localization;
