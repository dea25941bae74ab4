/*
 * Two message avatars; Squirrel is 0 and the default.
 */
namespace FendeMex.TownMenu.MessageDisplay
{
    enum MessageAvater
    {
        Squirrel, Odin
    }
}
