/*
 * Tracks the mouse in static fields updated by one SetMouse call per frame. These hold edge flags
 * for three buttons, the position scaled to the reference resolution, movement since the previous
 * call, and a clamped scroll step also copied to PC_KeyState.
 */
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;
using SEngine;

namespace SEngine.Input
{
    //new class to track mouse states
    public class MouseStatus
    {
        public static bool LMouseClicked;
        public static bool RMouseClicked;
        public static bool LMouseReleased;
        public static bool RMouseReleased;
        public static bool LMouseHeld;
        public static bool RMouseHeld;
        public static bool MiddleMouseClicked;
        public static bool MiddleMouseReleased;
        public static bool MiddleMouseHeld;
        public static Vector2 MousePositionPositionDelta;
        /// <summary>
        /// False until the first SetMouse, so that call stores a position without computing a
        /// delta, leaving the delta at zero.
        /// </summary>
        static bool MouseSet;
        public static Vector2 MousePosition;
        static int ScrollWheel;
        public static int ScrollWheelMovementThisFrame;
        public static MouseState mousestatus;
        public static void SetMouse(MouseState state)
        {
            mousestatus = state;

            GamePadState_PreMap.UpdateButtonState(ref LMouseHeld, ref LMouseReleased, ref LMouseClicked, mousestatus.LeftButton == ButtonState.Pressed);
            GamePadState_PreMap.UpdateButtonState(ref RMouseHeld, ref RMouseReleased, ref RMouseClicked, mousestatus.RightButton == ButtonState.Pressed);
            GamePadState_PreMap.UpdateButtonState(ref MiddleMouseHeld, ref MiddleMouseReleased, ref MiddleMouseClicked, mousestatus.MiddleButton == ButtonState.Pressed);

            Vector2 NewMousePos = new Vector2(mousestatus.X, mousestatus.Y);
            // Component-wise scale into reference space, e.g. x 960 in a 1920-wide window with a
            // 1280-wide reference becomes 640.
            NewMousePos /= Game1.ScreenResolution;
            NewMousePos *= Sengine.ReferenceScreenRes;

            if (MouseSet)
            {
                // Old minus new, so moving right or down gives negative components.
                MousePositionPositionDelta = MousePosition - NewMousePos;
            }
            else
            {
                MouseSet = true;
            }

            MousePosition = NewMousePos;
            ScrollWheelMovementThisFrame = 0;
            int ScrollWheelOld = ScrollWheel;
            ScrollWheel = mousestatus.ScrollWheelValue;
            if (ScrollWheelOld != ScrollWheel)
            {
                ScrollWheelMovementThisFrame = ScrollWheel - ScrollWheelOld;
                // Only steps beyond 200 either way are clamped, and then to 100 with the same
                // sign: 150 stays 150, 250 becomes 100, -300 becomes -100; ScrollWheel starts at
                // 0, so a large first reading is clamped too.
                if (ScrollWheelMovementThisFrame > 200 | -200 > ScrollWheelMovementThisFrame)
                {
                    if (ScrollWheelMovementThisFrame > 100)
                    {
                        ScrollWheelMovementThisFrame = 100;
                    }
                    else
                    {
                        ScrollWheelMovementThisFrame = -100;
                    }
                }
            }
            PC_KeyState.MouseWheelMoveThisFrame = ScrollWheelMovementThisFrame;
        }
    }
}
