/*
 * Picks hint texts by view type; only SelectNemesis has any, and other types get an empty string
 * with Index and IsFinalEntry unchanged.
 */
using System;
using Localization = SEngine.Localization;

namespace FendeMex.Network.Social.GameFriendViewer.HintText
{
    class TextForSocialHint
    {
        internal static string GetText (FRIENDSLISTVIEWERTYPE thisviewtype, ref int Index, ref bool IsFinalEntry)
        {
            string AddThisText = "";
            if (thisviewtype == FRIENDSLISTVIEWERTYPE.SelectNemesis)
            {
                AddThisText = GetNemesisExplanaition(ref Index, ref IsFinalEntry);
            }
            return AddThisText;
        }


        internal static string GetNemesisExplanaition(ref int Index, ref bool IsFinalEntry)
        {
            // Index 0, 1 and 2 give texts 1265, 1266 and 1267; Index 3 or more gives 1268 and sets
            // IsFinalEntry, so the fourth call ends the sequence.
            string AddThisText = Localization.Localization.GetText(1265);
            if (Index == 1) {AddThisText = Localization.Localization.GetText(1266); }
            if (Index == 2) { AddThisText = Localization.Localization.GetText(1267); }
            if (Index > 2) { AddThisText = Localization.Localization.GetText(1268);  IsFinalEntry = true; }
            Index++;
            return AddThisText;
        }
    }
}
