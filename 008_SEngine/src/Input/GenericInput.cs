/*
 * Reads one gamepad per call and turns its state into flat public fields. These are held, released
 * and pressed-this-frame flags for each button and d-pad direction, a combined any-press flag, raw
 * and dead-zoned sticks, and raw and thresholded triggers. UpdateGenericInput fetches the state
 * and records it in a static array shared by all instances. It then feeds the optional mobile
 * back-button tracker and the pre-map state object before filling the fields. The flag fields go
 * into a helper by reference, so what one call leaves in them is what the next call starts from.
 */
using System;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;


namespace SEngine.Input
{
    using Buttons = Microsoft.Xna.Framework.Input.Buttons;
    public class GenericInput
    {
        /// <summary>
        /// Dead-zone threshold for each stick axis, used by FilterInput; being static, a change
        /// affects every instance, while triggers use their own fixed 0.1.
        /// </summary>
        public static float            SafeZone = 0.1f;
        /// <summary>
        /// Latest raw state per player, indexed by PlayerIndex cast to int, so One to Four land in
        /// slots 0 to 3; each instance writes only the slot of the player it was updated with.
        /// </summary>
        public static GamePadState[]    GamePadStates = new GamePadState[4];
        public        MobileButtonState_PreMap mobilbuttonstate;
        
        bool usingMobileButtons = false;

        //State
        public GamePadState_PreMap  gamepadstate        = new GamePadState_PreMap();
        /// <summary>
        /// Raw state from the latest UpdateGenericInput; InputMap reads its d-pad, so it is current
        /// only after the update has run this frame.
        /// </summary>
        public GamePadState         currentState;

        //Buttons
        public bool Controller_StartButtonHeld;
        public bool Controller_StartButtonReleased;
        public bool Controller_StartButtonPressedThisFrame;

        public bool Controller_BackButtonHeld;
        public bool Controller_BackButtonReleased;
        public bool Controller_BackButtonPressedThisFrame;

        public bool Controller_Xbox_A_ButtonHeld;
        public bool Controller_Xbox_A_ButtonReleased;
        public bool Controller_Xbox_A_PressedThisFrame;

        public bool Controller_Xbox_B_ButtonHeld;
        public bool Controller_Xbox_B_ButtonReleased;
        public bool Controller_Xbox_B_PressedThisFrame;

        public bool Controller_Xbox_X_ButtonHeld;
        public bool Controller_Xbox_X_ButtonReleased;
        public bool Controller_Xbox_X_PressedThisFrame;

        public bool Controller_Xbox_Y_ButtonHeld;
        public bool Controller_Xbox_Y_ButtonReleased;
        public bool Controller_Xbox_Y_PressedThisFrame;

        public bool Controller_R1_ButtonHeld;
        public bool Controller_R1_ButtonReleased;
        public bool Controller_R1_PressedThisFrame;

        public bool Controller_R2_ButtonHeld;
        public bool Controller_R2_ButtonReleased;
        public bool Controller_R2_PressedThisFrame;

        public bool Controller_R3_ButtonHeld;
        public bool Controller_R3_ButtonReleased;
        public bool Controller_R3_PressedThisFrame;

        public bool Controller_L1_ButtonHeld;
        public bool Controller_L1_ButtonReleased;
        public bool Controller_L1_PressedThisFrame;

        public bool Controller_L2_ButtonHeld;
        public bool Controller_L2_ButtonReleased;
        public bool Controller_L2_PressedThisFrame;

        public bool Controller_L3_ButtonHeld;
        public bool Controller_L3_ButtonReleased;
        public bool Controller_L3_PressedThisFrame;

        public bool AnyButtonPressedThisFrame;
        public bool AnyButtonHeldPressedThisFrame;

        //DPad
        public bool Controller_DPadUpHeld;
        public bool Controller_DPadUpPressedThisFrame;
        public bool Controller_DPadUpReleasedThisFrame;

        public bool Controller_DPadDownHeld;
        public bool Controller_DPadDownPressedThisFrame;
        public bool Controller_DPadDownReleasedThisFrame;

        public bool Controller_DPadLeftHeld;
        public bool Controller_DPadLeftPressedThisFrame;
        public bool Controller_DPadLeftReleasedThisFrame;

        public bool Controller_DPadRightHeld;
        public bool Controller_DPadRightPressedThisFrame;
        public bool Controller_DPadRightReleasedThisFrame;

        //Sticks
        public Vector2    LStick_Raw;
        public Vector2    LStick_Filtered;

        public Vector2    RStick_Raw;
        public Vector2    RStick_Filtered;

        public float      LTriggerAnalogueFilterred;
        public float      RTriggerAnalogueFilterred;
        public float      R2_AnalogueValue;
        public float      L2_AnalogueValue;
        /// <summary>
        /// Mobile back-button tracking is on by default; passing false leaves mobilbuttonstate null
        /// and turns SetUpMobileButtons into a no-op.
        /// </summary>
        public GenericInput(bool EnableMobileButtons = true)
        {
            if (EnableMobileButtons)
            {
                usingMobileButtons = true;
                mobilbuttonstate = new MobileButtonState_PreMap();
            }
        }

        public void UpdateGenericInput(PlayerIndex playerindex)
        {
            // The state is stored and forwarded before the connection check, so the shared array
            // and the mobile tracker are updated even for a disconnected pad.
            currentState            = GamePad.GetState(playerindex);
            GamePadStates[(int)playerindex] = currentState;
            
            SetUpMobileButtons(currentState);

            //Only update gamepad state if we're connected
            if (currentState.IsConnected)
            {
                // The field is public, so it could have been set to null from outside since the
                // last call.
                if (gamepadstate == null)
                    gamepadstate= new GamePadState_PreMap();

                gamepadstate.SetNewState(currentState);
            }


            //Buttons
            PC_KeyState.UpdateKeyboardState(ref Controller_Xbox_A_ButtonHeld, ref Controller_Xbox_A_ButtonReleased, ref Controller_Xbox_A_PressedThisFrame            , currentState.IsButtonDown(Buttons.A)          , currentState.IsButtonUp(Buttons.A));
            PC_KeyState.UpdateKeyboardState(ref Controller_Xbox_B_ButtonHeld, ref Controller_Xbox_B_ButtonReleased, ref Controller_Xbox_B_PressedThisFrame            , currentState.IsButtonDown(Buttons.B)          , currentState.IsButtonUp(Buttons.B));
            PC_KeyState.UpdateKeyboardState(ref Controller_Xbox_X_ButtonHeld, ref Controller_Xbox_X_ButtonReleased, ref Controller_Xbox_X_PressedThisFrame            , currentState.IsButtonDown(Buttons.X)          , currentState.IsButtonUp(Buttons.X));
            PC_KeyState.UpdateKeyboardState(ref Controller_Xbox_Y_ButtonHeld, ref Controller_Xbox_Y_ButtonReleased, ref Controller_Xbox_Y_PressedThisFrame            , currentState.IsButtonDown(Buttons.Y)          , currentState.IsButtonUp(Buttons.Y));
            PC_KeyState.UpdateKeyboardState(ref Controller_L1_ButtonHeld, ref Controller_L1_ButtonReleased, ref Controller_L1_PressedThisFrame                      , currentState.IsButtonDown(Buttons.LeftShoulder)          , currentState.IsButtonUp(Buttons.LeftShoulder));
            PC_KeyState.UpdateKeyboardState(ref Controller_L2_ButtonHeld, ref Controller_L2_ButtonReleased, ref Controller_L2_PressedThisFrame                      , currentState.IsButtonDown(Buttons.LeftTrigger)          , currentState.IsButtonUp(Buttons.LeftTrigger));
            PC_KeyState.UpdateKeyboardState(ref Controller_L3_ButtonHeld, ref Controller_L3_ButtonReleased, ref Controller_L3_PressedThisFrame                      , currentState.IsButtonDown(Buttons.LeftStick)          , currentState.IsButtonUp(Buttons.LeftStick));
            PC_KeyState.UpdateKeyboardState(ref Controller_R1_ButtonHeld, ref Controller_R1_ButtonReleased, ref Controller_R1_PressedThisFrame                      , currentState.IsButtonDown(Buttons.RightShoulder)          , currentState.IsButtonUp(Buttons.RightShoulder));
            PC_KeyState.UpdateKeyboardState(ref Controller_R2_ButtonHeld, ref Controller_R2_ButtonReleased, ref Controller_R2_PressedThisFrame                      , currentState.IsButtonDown(Buttons.RightTrigger)          , currentState.IsButtonUp(Buttons.RightTrigger));
            PC_KeyState.UpdateKeyboardState(ref Controller_R3_ButtonHeld, ref Controller_R3_ButtonReleased, ref Controller_R3_PressedThisFrame                      , currentState.IsButtonDown(Buttons.RightStick)          , currentState.IsButtonUp(Buttons.RightStick));
            PC_KeyState.UpdateKeyboardState(ref Controller_StartButtonHeld, ref Controller_StartButtonReleased, ref Controller_StartButtonPressedThisFrame      , currentState.IsButtonDown(Buttons.Start)          , currentState.IsButtonUp(Buttons.Start));
            PC_KeyState.UpdateKeyboardState(ref Controller_BackButtonHeld, ref Controller_BackButtonReleased, ref Controller_BackButtonPressedThisFrame            , currentState.IsButtonDown(Buttons.Back)          , currentState.IsButtonUp(Buttons.Back));
            //DPad
            PC_KeyState.UpdateKeyboardState(ref Controller_DPadUpHeld, ref Controller_DPadUpReleasedThisFrame, ref Controller_DPadUpPressedThisFrame             ,currentState.IsButtonDown(Buttons.DPadUp)  ,currentState.IsButtonUp(Buttons.DPadUp));
            PC_KeyState.UpdateKeyboardState(ref Controller_DPadDownHeld, ref Controller_DPadDownReleasedThisFrame, ref Controller_DPadDownPressedThisFrame       ,currentState.IsButtonDown(Buttons.DPadDown)    ,currentState.IsButtonUp(Buttons.DPadDown));
            PC_KeyState.UpdateKeyboardState(ref Controller_DPadLeftHeld, ref Controller_DPadLeftReleasedThisFrame, ref Controller_DPadLeftPressedThisFrame       ,currentState.IsButtonDown(Buttons.DPadLeft)    ,currentState.IsButtonUp(Buttons.DPadLeft));
            PC_KeyState.UpdateKeyboardState(ref Controller_DPadRightHeld, ref Controller_DPadRightReleasedThisFrame, ref Controller_DPadRightPressedThisFrame    ,currentState.IsButtonDown(Buttons.DPadRight)   ,currentState.IsButtonUp(Buttons.DPadRight));

            // Non-short-circuit OR over the listed flags only, so presses of Back, L2, R2, L3 and
            // R3 do not raise it.
            AnyButtonPressedThisFrame  =  Controller_Xbox_A_PressedThisFrame | Controller_Xbox_B_PressedThisFrame | Controller_Xbox_X_PressedThisFrame | Controller_Xbox_Y_PressedThisFrame
                                        | Controller_StartButtonPressedThisFrame
                                        | Controller_L1_PressedThisFrame | Controller_R1_PressedThisFrame
                                        | Controller_DPadUpPressedThisFrame | Controller_DPadDownPressedThisFrame | Controller_DPadLeftPressedThisFrame | Controller_DPadRightPressedThisFrame;
            //Sticks
            LStick_Raw        = currentState.ThumbSticks.Left;
            RStick_Raw        = currentState.ThumbSticks.Right;

            // Raw vectors stay untouched and the filtered copies are dead-zoned in place, so
            // callers can use either.
            LStick_Filtered   = LStick_Raw;
            RStick_Filtered   = RStick_Raw;

            // Each axis is zeroed on its own: with SafeZone 0.1, (0.05, 0.8) becomes (0, 0.8), and
            // (0.08, 0.08) becomes (0, 0) though its length is about 0.11.
            FilterInput(ref LStick_Filtered);
            FilterInput(ref RStick_Filtered);

            R2_AnalogueValue  = currentState.Triggers.Right;          
            L2_AnalogueValue  = currentState.Triggers.Left; 

            FilterTrigger(L2_AnalogueValue, ref LTriggerAnalogueFilterred);
            FilterTrigger(R2_AnalogueValue, ref RTriggerAnalogueFilterred);
        }
        /// <summary>
        /// A value of 0.1 or less becomes 0 and anything above passes through unscaled, so 0.1
        /// gives 0 and 0.11 gives 0.11.
        /// </summary>
        static void FilterTrigger(float RawValue, ref float FilterredValue)
        {
            if (RawValue > 0.1f)
            {
                FilterredValue = RawValue;
                return;
            }

            FilterredValue = 0;
        }
        /// <summary>
        /// The comparison is strict, so an axis exactly at SafeZone survives; survivors are not
        /// rescaled, so output jumps from 0 straight to about SafeZone.
        /// </summary>
        static void FilterInput(ref Vector2 Stick)
        {
            if (Math.Abs(Stick.X) < SafeZone)
                Stick.X = 0;

            if (Math.Abs(Stick.Y) < SafeZone)
                Stick.Y = 0;
        }
        /// <summary>
        /// The flag check keeps a null tracker from being dereferenced when mobile buttons were
        /// disabled in the constructor.
        /// </summary>
        public void SetUpMobileButtons(GamePadState currentStateP1)
        {
            if (usingMobileButtons)
            {
                mobilbuttonstate.SetNewState(currentStateP1);
            }
        }
    }
}
