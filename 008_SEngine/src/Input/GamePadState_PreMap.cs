using Microsoft.Xna.Framework.Input;

namespace SEngine.Input
{
    /// <summary>
    /// The pad state before any button mapping is applied.
    /// </summary>
    public class GamePadState_PreMap
    {
        public GamePadState padstate;

        public void SetNewState(GamePadState newstate)
        {
            padstate = newstate;
        }

        public static void UpdateButtonState(ref bool Held, ref bool Released, ref bool PressedThisFrame, bool IsDown)
        {
            PC_KeyState.UpdateKeyboardState(ref Held, ref Released, ref PressedThisFrame, IsDown, !IsDown);
        }
    }
}
