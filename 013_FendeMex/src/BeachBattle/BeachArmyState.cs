/*
 * Five beach army states, numbered 0 to 4 in the order listed.
 */
namespace FendeMex.BeachBattle
{
    enum BeachArmyState
    {
        WAITING_TO_PILLAGE,
        PILLAGING,        
        AFTER_PILLAGING_WAITING_TO_RETURN_TO_SHIP,
        RETURNING_TO_SHIP,
        SAILING_OFF
    }
}
