/*
 * Supplies mission text and progress strings. The mission text is localized text 1327 whatever the
 * mission or flag, the progress text is blank while missions are blocked and fixed text otherwise,
 * and saving and loading write and read nothing.
 */
using System;
using Localization = SEngine.Localization;

namespace FendeMex
{
    class CurrentMissions
    {
        public string GetMissionString(int Mission)
        {
            if (FlagSettings.BlockMissionsSystem)
            {
                return SEngine.Localization.Localization.GetText(1327);
            }
            return SEngine.Localization.Localization.GetText(1327);
        }

        public string GetMissionProgressString(int Mission)
        {
            if (FlagSettings.BlockMissionsSystem)
            {
                return "  ";
            }
            return "Progress X/XX";
        }

        public void SaveCurrentMissions(SEngine.Writer writer)
        {
        }

        public void LoadCurrentMissions(SEngine.Reader reader, int VersionNumber_ForLoad)
        {
        }
    }
}
