/*
 * First-time sign-in screen: a message with a sign-in button, replaced by the sign-in state
 * machine once the button is pressed. The machine's starting state is chosen in the constructor by
 * CheckIfWeNeedToInitiateFlow, so it is ready before the press. Update reports an exit to the
 * caller only once; any later true results are turned to false.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SEngine;
using SEngine.Localization;
using FendeMex.GenericUI;
using FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex.StateMachine_SignInFlow.FaceBookSignin;
using FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex.StateMachine_SignInFlow;



namespace FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen.FacBk
{
    class SignInForFirstTimeManager
    {

        StateMachineForSignInFlow signinanager;

        MessageOnlySubScreen messagescreen;
        UITextButton SignnInButton;

        bool IsSigningIn = false;
        bool Exiting = false;

        public SignInForFirstTimeManager (Player player)
        {
            messagescreen = new MessageOnlySubScreen(Localization.GetText(1678));
            SignnInButton = new UITextButton(Localization.GetText(1637));
            SignnInButton.vLocation = new Vector2(874, 675);

            // The state machine is built now rather than on press, so its starting state reflects
            // the player's situation when the screen opened.
            SelvanexSignInState whatShouldWeStart = StateMachineForSignInFlow.CheckIfWeNeedToInitiateFlow(player);
            IsSigningIn = false;
            signinanager = new StateMachineForSignInFlow(whatShouldWeStart);
        }

        public bool UpdateSignInForFirstTimeManager(float DeltaTime, Player player, Vector2 LateralOffset)
        {
            bool Returner = false;
            bool ExitScreen = false;

            if (!IsSigningIn)
            {
                Returner = messagescreen.UpdateMessageOnlySubScreen(DeltaTime, LateralOffset, player);

                // The sign-in button responds only when the screen is settled: no lateral slide
                // and the back handler's lerp at 0.
                if (LateralOffset.X == 0 && messagescreen.backbuttonhandler.lerper.Value == 0)
                {
                    bool SignInIsPressed = SignnInButton.IsClicked(player.player.touchinput, LateralOffset, 10, 10);

                    if (SignInIsPressed)
                    {
                        IsSigningIn = true;
                    }
                }
            }

            if (IsSigningIn)
            {
                
                // The state machine fills ExitScreen, but this method returns only the machine's
                // main result.
                Returner = signinanager.UpdateStateMachineForSignInFlow(DeltaTime, player, out ExitScreen);
            }

            // This latch lets the first true through and sets Exiting; every later true becomes
            // false. faceBookManager uses that single true to check the Facebook UID again.
            if (Returner)
            {
                if (!Exiting)
                {
                    Exiting = true;
                }
                else
                {
                    Returner = false;
                }
            }
            return Returner;
        }

        public void DrawSignInForFirstTimeManager(SpriteBatch pointspritebatch, Vector2 LateralOffset)
        {
            if (!IsSigningIn)
            {
                // The button is offset by the back handler's lerp so it slides with the message.
                SignnInButton.DrawButton(pointspritebatch, new Vector2(0, messagescreen.backbuttonhandler.lerper.Value));
                messagescreen.DrawMessageOnlySubScreen(pointspritebatch);
            }
            else
            {
                signinanager.DrawStateMachineForSignInFlow(pointspritebatch, false, LateralOffset);
            }

        }

    }
}
