/*
 * Shows the progress of a platform sign-in as lines spoken by a character in a text box.
 * RenderingComponent is the outer wrapper that the sign-in flow updates each frame with its
 * current step and error kind. ValkyrieMessages changes the text only when that step changes, and
 * lets a tap in the upper screen area finish the typing text. Exit makes the character fly off.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelCharacter.Speech;
using FendeMex.Game.Tutorial;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen.GPGSGC.Signer
{
	class RenderingComponent
    {
		ValkyrieMessages valkyriemesage;
		GenericUI.UITextButton button;
		SEngine.LerpHandler_Float lerper;

		public RenderingComponent()
        {
			valkyriemesage = new ValkyrieMessages();
			button = GenericUI.ButtonGetter.GetBackButton();
			lerper = new SEngine.LerpHandler_Float();
			lerper.SetLerp(false, 200, 0.0f, 3);
		}


		public void Exit()
        {
			valkyriemesage.Exit();
        }

		public void UpdateRenderingComponent(DoingSystemSPecificSignin signininstate, Player player, float DeltaTime, ErrorForThisScreen errortype)
        {
			valkyriemesage.UpdateValkyrieMessages(DeltaTime, player, signininstate, errortype);
			lerper.UpdateLerpHandler(DeltaTime);
        }

		public void DrawRenderingComponent(Vector2 LateralOffset, SpriteBatch pointspritebatch)
        {
			valkyriemesage.DrawValkyrieMessages(pointspritebatch, LateralOffset);
        }

	}

	class ValkyrieMessages
    {
		ValkyrieWithTextBox valkyriewithtest;
        private float Timer;
        DoingSystemSPecificSignin signingstat;
		public ValkyrieMessages()
        {
			// Starts at BaseSignIn, so the first step that differs from it triggers a text update.
			signingstat = DoingSystemSPecificSignin.BaseSignIn;
			valkyriewithtest = new ValkyrieWithTextBox("PLEASE WAIT",new Vector2(-100, 900), new Vector2(100, 450), SpeechDirection.RIGHT, new Vector2(100, 10), true);
        }

		public void Exit()
        {
			valkyriewithtest.FlyOff();
        }

		public void UpdateValkyrieMessages(float DeltaTime, Player player, DoingSystemSPecificSignin signininstate, ErrorForThisScreen errortype)
        {

			//if diff thn update cursor else nui
			if (signingstat != signininstate)
            {
				signingstat = signininstate;
				
				if (signingstat == DoingSystemSPecificSignin.PixaonSignIn)
                {
					valkyriewithtest.SetNewText("SIGNING IN TO SELVANEX SERVER", SpeechDirection.RIGHT);
                } else if (signingstat == DoingSystemSPecificSignin.IsComplete)//maybe need better spot/ cant guarantee we get into it dough
                {

					string servicetype = "PLAY SERVICES";

					if (errortype == ErrorForThisScreen.NoError)
					{
						valkyriewithtest.SetNewText("YOU HAVE SIGNED IN TO " + servicetype + "! NOW YOU CAN PLAY ONLINE, USE THE CLOUD SAVE AND A MILLION OTHER THINGS!", SpeechDirection.RIGHT);
					} else if (errortype == ErrorForThisScreen.LocalServiceSignInfail_timeout)
					{
						valkyriewithtest.SetNewText(GetFailString(servicetype), SpeechDirection.RIGHT);
					} else if (errortype == ErrorForThisScreen.SelvanexFail)
					{
						servicetype = "SELVANEX";
						valkyriewithtest.SetNewText(GetFailString(servicetype), SpeechDirection.RIGHT);
					}

				}
			}

			//may as well test
			valkyriewithtest.UpdateValkyrieWithTextBox(DeltaTime);

			// Taps are ignored for the first half second. The timer is never reset, so after that
			// any qualifying tap completes the text.
			if (Timer < 0.5f)
            {
				Timer += DeltaTime;

			} else

            {
				//oh my god theres a single finger hide for this
				if (player.player.touchinput.MultiTouchTapArray[0].X >= 0 && player.player.touchinput.MultiTouchTapArray[0].Y < 500)
				{
					valkyriewithtest.AutoCompletText();
				}
			}
		}

		public void DrawValkyrieMessages(SpriteBatch pointspritebatch, Vector2 Offset)
        {
			valkyriewithtest.DrawValkyrieWithTextBox(pointspritebatch, Offset);

		}

		private static string GetFailString(string Service)
		{
			return "SIGN IN TO " + Service + " FAILED! WHEN FAILING IN OUR LIVES, DO YOU SEE IT IS A SET BACK OR A LEARNING OPPORTUNITY? I LIKE TO THINK EVERYTHING IS AN OPPORTUNITY. I AM ALSO TRAINING AS A MOTIVATIONAL SPEAKER, HOW AM I DOING!?";
		}

	}
}
