/*
 * Names text box button choices, with None last at value 3.
 */
namespace FendeMex.TownMenu.TextBoxBuutons
{
    enum ButtonType
    {
        Yes,
        No,
        Done,
        None
    }
}
