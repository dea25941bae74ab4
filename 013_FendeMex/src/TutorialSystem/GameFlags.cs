/*
 * Holds two static tutorial flags, both false at startup, shared across the assembly.
 */
namespace FendeMex.TutorialSystem
{
    class GameFlags
    {
        internal static bool BlockDialogueButtons = false;
        internal static bool TapHintOnTextButtons = false;
    }
}
