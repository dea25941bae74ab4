/*
 * Both lookups ignore their argument and return ControllerType.Count, so every player reports the
 * same controller type.
 */
namespace SEngine.Input
{
    public class ControllerInfo
    {
        public static Input.ControllerType GetControllerType(int playerIndex)
        {
            Input.ControllerType type = Input.ControllerType.Count;
            return type;
        }

        static Input.ControllerType GetControllerTypeFromString(string name)
        {
            return Input.ControllerType.Count;
        }
    }
}
