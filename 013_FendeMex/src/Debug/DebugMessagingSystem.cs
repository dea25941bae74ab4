/*
 * Declares a class whose only member is a private static flag set to false.
 */
namespace FendeMex.Debug
{
    class DebugMessagingSystem
    {

        static bool IS_ENABLED = false;
    }
}
