/*
 * Results returned from dialog buttons, numbered by position.
 */
namespace FendeMex.PremiumCurrency.Layout
{
    enum BUTTON_RESULT
    {
        /// <summary>
        /// NONE is 0, so an unset result reads as NONE and not as a button press.
        /// </summary>
        NONE, BACK, CONFIRMATION_FOR_BUYING_SEATS, CONFIRMATION_FOR_MERCENARIES, CONFIRMATION_FOR_EQUIPMENT_REPAIR,  BUY_HACKSILVER, GET_MORE_GOLD,
        /// <summary>
        /// Values 7 to 13 are on this line; NO is 9, separate from BACK at 1.
        /// </summary>
        GO_TO_BLACKHAND, GO_TO_FORGE_WEAPON, NO, SPEND_GOLD, SPEND_PREMIUM_MONEY, SPEND_REAL_MONEY_FOR_HACKSILVER, SPEND_REAL_MONEY_Pile_Of_HackSilver,
        /// <summary>
        /// The real-money purchase options continue from 14 to 17.
        /// </summary>
        SPEND_REAL_MONEY_Sack_Of_Hack, SPEND_REAL_MONEY_Stash_Of_Hacksilver, SPEND_REAL_MONEY_Chest_Of_HackSilver, SPEND_REAL_MONEY_GoldChest_ofHackSilver,
        /// <summary>
        /// SELL_WEAPON is 22, the last value.
        /// </summary>
        SPECIAL_ACTION, SENDHSOUL, SpendHackOnStamina, NotenoughSilverForStamina,SELL_WEAPON

    }
}
