using Microsoft.Xna.Framework.Input;

namespace SEngine.Input
{
    public class MobileButtonState_PreMap
    {
        public bool MobileBackButtonIsHeld;
        public bool MobileBackButtonIsTapped;
        public bool MobileBackButtonIsReleased;

        /// <summary>
        /// The back button is read from the pad's Back button, so it changes on the same input as
        /// Controller_Back in GenericInput; on a desktop the keyboard's Escape stands in for it.
        /// </summary>
        public void  SetNewState(GamePadState padstate)
        {
            GamePadState_PreMap.UpdateButtonState(ref MobileBackButtonIsHeld, ref MobileBackButtonIsReleased, ref MobileBackButtonIsTapped, padstate.Buttons.Back == ButtonState.Pressed || Keyboard.GetState().IsKeyDown(Keys.Escape));
        }
    }
}
