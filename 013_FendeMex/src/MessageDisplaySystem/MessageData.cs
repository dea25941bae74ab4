/*
 * Holds a single public message string and has no behavior.
 */
namespace FendeMex.MessageDisplaySystem
{
    class MessageData
    {
        public string Message;
    }
}
