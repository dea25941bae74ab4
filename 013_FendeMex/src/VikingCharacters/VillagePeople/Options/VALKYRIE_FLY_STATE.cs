/*
 * Names flight phases, from opening wings through landing, with NONE last at 6.
 */
namespace FendeMex.VikingCharacters.VillagePeople.Options
{
    enum VALKYRIE_FLY_STATE
    {
        OPENING_WINGS,
        RISING_INTO_SKY,
        REACHED_FLY_TARGET,
        HOVERING,
        DESCENDING,
        LANDED,
        NONE
    }
}
