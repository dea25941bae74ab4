/*
 * Turns raw input into per-frame flags: keys read through PC_KeyState (P, S, Enter, Space, Q, I,
 * R, B) set debug and gameplay flags, and the mobile back button sets BackTapped. UpdateInputMap
 * is meant to run once per frame, and each call overwrites every flag it handles. ConsumBackButton
 * lets a handler clear BackTapped so later readers in the same frame ignore it.
 */
using SEngine.Input;
using SEngine;


namespace FendeMex
{
    class InputMap
    {
        public bool DebugSpeedUpTapped;
        public bool DebugPauseTapped;
        public bool AutoScrollWorld;
        public bool AddInventoryTapped;
        public bool DebugSkipGameTapped;
        public bool FireWeapon;
        public bool DebugRotate;
        public bool DebugToggleTrackerHasBeenClaimed;
        public bool BackTapped;

       
        public void ConsumBackButton()
        {
            BackTapped = false;
        }
        public void UpdateInputMap(GenericInput genericinput)
        {
            
            // Refreshes the keyboard snapshot before any of the key properties below are read.
            PC_KeyState.SetUpKeyboardState();
            if (PC_KeyState.P_PressedThisFrame)
            {
                DebugPauseTapped = true;
            }
            else
            {
                DebugPauseTapped = false;
            }

            if (PC_KeyState.S_PressedThisFrame)
            {
                DebugSpeedUpTapped = true;
            }
            else
            {
                DebugSpeedUpTapped = false;
            }

            // Uses Enter_Pressed, not a PressedThisFrame property as the other keys do.
            if (PC_KeyState.Enter_Pressed)
            {
                DebugSkipGameTapped = true;
            }
            else
            {
                DebugSkipGameTapped = false;
            }

            if (PC_KeyState.Spacebar_PressedThisFrame)
            {
                AutoScrollWorld = true;
            }
            else
            {
                AutoScrollWorld = false;
            }

            if (PC_KeyState.Q_PressedThisFrame)
            {
                FireWeapon = true;
            }
            else
            {
                FireWeapon = false;
            }

            if (PC_KeyState.I_PressedThisFrame)
            {
                AddInventoryTapped = true;
            }
            else
            {
                AddInventoryTapped = false;
            }

            if (PC_KeyState.R_PressedThisFrame)
            {
                DebugRotate = true;
            }
            else
            {
                DebugRotate = false;
            }

            if (PC_KeyState.B_PressedThisFrame)
            {
                DebugToggleTrackerHasBeenClaimed = true;
            }
            else
            {
                DebugToggleTrackerHasBeenClaimed = false;
            }


            // Reset first and then OR in the mobile state, so a back press consumed on an earlier
            // frame does not linger.
            BackTapped = false;
            BackTapped |= genericinput.mobilbuttonstate.MobileBackButtonIsTapped;

            if (BackTapped)
            {

            }
           
          }
    }
}
