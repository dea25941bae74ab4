/*
 * Holds back and confirm flags; SetInputMap has an empty body, so neither flag changes here.
 */
using SEngine.Input;

namespace SEngine.Player
{
    public class PlayerInputState
    {
        public bool BackbuttonPressed = false;
        public bool ConfirmPressed = false;

        public void SetInputMap(GamePadState_PreMap gamepadstates_premapped, int Player_Index, bool KeyboardSupportedForThisPlayer)
        {
        }
    }
}
