/*
 * Declares a callback delegate that takes an unsigned event code and an object array of arguments
 * and returns nothing.
 */
namespace FendeMex.Game.Events
{
    public delegate void GAMEEVENT_CALLBACK(uint evt, object[] o);
}
