using Microsoft.Xna.Framework.Input;

namespace SEngine.Input
{
    /// <summary>
    /// Keyboard state for the PC build; the key flags are true only on the frame a key goes down.
    /// </summary>
    public static class PC_KeyState
    {
        public static int MouseWheelMoveThisFrame;

        public static bool P_PressedThisFrame, S_PressedThisFrame, Q_PressedThisFrame, I_PressedThisFrame, R_PressedThisFrame, B_PressedThisFrame, L_PressedThisFrame;
        public static bool Spacebar_PressedThisFrame, Enter_Pressed;

        static KeyboardState oldstate, newstate;

        public static void SetUpKeyboardState()
        {
            oldstate = newstate;
            newstate = Keyboard.GetState();
            P_PressedThisFrame = PressedThisFrame(Keys.P);
            S_PressedThisFrame = PressedThisFrame(Keys.S);
            Q_PressedThisFrame = PressedThisFrame(Keys.Q);
            I_PressedThisFrame = PressedThisFrame(Keys.I);
            R_PressedThisFrame = PressedThisFrame(Keys.R);
            B_PressedThisFrame = PressedThisFrame(Keys.B);
            L_PressedThisFrame = PressedThisFrame(Keys.L);
            Spacebar_PressedThisFrame = PressedThisFrame(Keys.Space);
            Enter_Pressed = PressedThisFrame(Keys.Enter);
        }

        static bool PressedThisFrame(Keys key)
        {
            return newstate.IsKeyDown(key) && oldstate.IsKeyUp(key);
        }

        /// <summary>
        /// Held follows IsDown; Pressed is true on the first held frame, Released on the first frame up after a hold.
        /// </summary>
        public static void UpdateKeyboardState(ref bool Held, ref bool Released, ref bool PressedThisFrame, bool IsDown, bool IsUp)
        {
            PressedThisFrame = IsDown && !Held;
            Released = IsUp && Held;
            Held = IsDown;
        }
    }
}
