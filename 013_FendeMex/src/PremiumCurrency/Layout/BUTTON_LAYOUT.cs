/*
 * Button arrangements for dialogs, numbered by position.
 */
namespace FendeMex.PremiumCurrency.Layout
{
    enum BUTTON_LAYOUT
    {
        /// <summary>
        /// YES_AND_NO is 0 and the default; BACK_AND_MERGE_AND_SELL is 8.
        /// </summary>
        YES_AND_NO, SINGLE_BACK_BUTTON, MERCENARIES_BUTTONS, BACK_AND_REPAIR, BACK_AND_SELL,
        BACK_AND_MERGE, BACK_AND_YES, BACK_AND_GOLDEXCHANGE, BACK_AND_MERGE_AND_SELL
    }
}
