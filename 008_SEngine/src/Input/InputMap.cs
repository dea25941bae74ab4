/*
 * Turns a GenericInput's d-pad into a digital horizontal direction; it reads currentState, so it
 * must run after that frame's UpdateGenericInput.
 */
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;

namespace SEngine.Input
{
    public class InputMap
    {
        public float MovementX;
        public float MovementY;
        public int DigitalMovementX;
        public int DigitalMovementY;
        public void SetUp(GenericInput genericinput)
        {
            DigitalMovementX = 0;
            DigitalMovementY = 0;

            MovementX = 0;
            MovementY = 0;

            // If left and right are both down, left wins with -1.
            if (genericinput.currentState.DPad.Left == ButtonState.Pressed)
            {
                DigitalMovementX = -1;
            }else if (genericinput.currentState.DPad.Right == ButtonState.Pressed)
            {
                DigitalMovementX = 1;
            }
        }
    }
}
