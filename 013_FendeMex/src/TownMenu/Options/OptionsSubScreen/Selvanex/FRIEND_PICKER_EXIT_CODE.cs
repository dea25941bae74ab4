/*
 * Public exit codes of the friend picker; NONE is 4 and COUNT is 5.
 */
namespace FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex
{
    public enum FRIEND_PICKER_EXIT_CODE
    {
        ADDED,ADDED_NOBODY,CANCELLED,ERROR,NONE,COUNT
    }
}
