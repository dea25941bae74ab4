using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen.GPGSGC
{
	/// <summary>
	/// Sign-in state machine: game service, then platform ID, then optional server sign-in, then
	/// complete. The state checks run in sequence in one update, so one frame can pass through
	/// several states.
	/// </summary>
	class SignInToGPGSStuff
    {
		//for timeouts if running sor long
		private float Timer;

		//to detect if user already has their platform id assigned or have to get them to pick a name
		bool HasID;
		Spring.Comms.SocialType socialtypeforthisplatform;

		//to detect if they need to sign in to selvanex server
		bool NeedsSelvanex;

		Signer.RenderingComponent rendercomponent;
		DoingSystemSPecificSignin signinbasestate;

		Selvanex.StateMachine_SignInFlow.SelvanexSignIn.SelvanexSignInDisplay pixonasignindisplay;
		ErrorForThisScreen errortypeForThisScreen;

		GenericUI.UITextButton backbutton;

		GenericUI.UITextButton OKButton;//when finished, maaybe this is ok on sign not needed at a places
		SEngine.LerpHandler_Float Lerper;

		bool Exiting;

		public SignInToGPGSStuff(Player player)
        {


			backbutton = GenericUI.ButtonGetter.GetBackButton();
			errortypeForThisScreen = ErrorForThisScreen.NoError;
			rendercomponent = new Signer.RenderingComponent();

			signinbasestate = DoingSystemSPecificSignin.BaseSignInSetUp;

			Lerper = new SEngine.LerpHandler_Float();
			// The back button starts off-screen. It can be clicked only after this lerp reaches 0
			// in the IsComplete state.
			Lerper.SetLerp(true, 400, 0.0f, 3);
		}

		public bool UpdateSignInToGPGSButton(float DeltaTime, Player player)
        {
			bool ret = false;

			//set up things and do sign in to GPGS
			if (signinbasestate == DoingSystemSPecificSignin.BaseSignInSetUp)
			{
				SpringCenterManager.Instance().SignIn();//prepaera code in spoirng center manager everywhere we wil need that, in this case we need to prepare for auth,
				player.InitializeSignInToLocalGameCenter();
				socialtypeforthisplatform = BrasaVel.SocialPair.GetSocialManager_SocialType_DeprecateToSocialType(BrasaVel.SocialManager_SocialType_Deprecate.GameCentre);
				// HasID is set from the player's saved social data before any service result
				// arrives.
				player.socialData.GetThisUID(socialtypeforthisplatform, out HasID);//dive in and see if the player has a platform id assigned
				if (player.socialData.HasSelvanexID)
				{
					NeedsSelvanex = false;
				} else
                {
					NeedsSelvanex = true;
				}
				// This falls straight into the BaseSignIn check below in the same frame, so the
				// first sign-in poll happens immediately.
				signinbasestate = DoingSystemSPecificSignin.BaseSignIn;
			}

			//sign in to GPGS servers
			if (signinbasestate == DoingSystemSPecificSignin.BaseSignIn)
			{
				// Timer runs only while polling the service. After 6 s without a sign-in the flow
				// ends with a timeout error.
				Timer += DeltaTime;

				if (SpringCenterManager.Instance().IsSignedIn())
				{
					bool SignInWasOK = false;

					//selvanex id
					if (!HasID)
                    {
						
						//give them a platform ID from gooogle
						player.socialData.SignInWithNewOrExistingID(SpringCenterManager.Instance().GetPlayerName(), socialtypeforthisplatform, SpringCenterManager.Instance().GetPlayerID());

						SignInWasOK = true;
					} else
                    {
						//nothing needed to be done about selvanex sign inn attempt
						SignInWasOK = true;
					}

					if (SignInWasOK)
					{
						//selvanex sign in
						if (NeedsSelvanex)
						{
							signinbasestate = DoingSystemSPecificSignin.PixaonSignInSetUp;
						}
						else
						{
							signinbasestate = DoingSystemSPecificSignin.IsCompleteSetUp;
						}
					}
				} else
                {
					//fail
					if (Timer > 6)
					{
						signinbasestate = DoingSystemSPecificSignin.IsCompleteSetUp;
						errortypeForThisScreen = ErrorForThisScreen.LocalServiceSignInfail_timeout;
					}
				}
				
			}

			//set up the selvanex sign in
			if (signinbasestate == DoingSystemSPecificSignin.PixaonSignInSetUp)
			{
				signinbasestate = DoingSystemSPecificSignin.PixaonSignIn;
				// The display is created here, once, and the next check updates it in the same
				// frame.
				pixonasignindisplay = new Selvanex.StateMachine_SignInFlow.SelvanexSignIn.SelvanexSignInDisplay();
			}


			if (signinbasestate == DoingSystemSPecificSignin.PixaonSignIn)
			{
				bool Full_Selvanex_Sign_In = pixonasignindisplay.UpdateSelvanexSignInDisplay(DeltaTime, player);

				if (Full_Selvanex_Sign_In)
				{
					if (pixonasignindisplay.WasError)
					{
						errortypeForThisScreen = ErrorForThisScreen.LocalServiceSignInfail_timeout;
						// The assigned platform ID is removed and saved, so the next attempt
						// starts without it.
						player.socialData.RemoveThisPlatformSpringcentre();//remove google play id that we were assigned as it wont  add a new one unless theyre set up right
						player.SaveThisPlayer(false, false);
						signinbasestate = DoingSystemSPecificSignin.IsCompleteSetUp;
					}
					else
					{
						errortypeForThisScreen = ErrorForThisScreen.NoError;
						signinbasestate = DoingSystemSPecificSignin.IsCompleteSetUp;
					}


				}
			}

			
			if (signinbasestate == DoingSystemSPecificSignin.IsCompleteSetUp)
            {
				
				// Passing through IsCompleteSetUp for a single frame gives the renderer one
				// distinct state change into IsComplete.
				signinbasestate = DoingSystemSPecificSignin.IsComplete;
			}
            

			//setup time
			bool PlayerHasClickedToLeave = false;
			if (signinbasestate == DoingSystemSPecificSignin.IsComplete)
            {
				Lerper.UpdateLerpHandler(DeltaTime);
				if (Lerper.Value == 0)
                {
					PlayerHasClickedToLeave = backbutton.IsClicked(player.player.touchinput, Vector2.Zero, 10, 10, false);
				}
			}

			if (PlayerHasClickedToLeave && !Exiting)
            {
				rendercomponent.Exit();
				Exiting = true;
				// After the back click the button slides off. The method returns true only once
				// the lerp is past 300.
				Lerper.SetLerp(false, 0, 300, 3);
			}

			if (Exiting)
            {
				if (Lerper.Value > 300)
                {
					ret = true;
                }
            }

			// The renderer gets the state every frame and reacts only to changes in it.
			rendercomponent.UpdateRenderingComponent(signinbasestate, player, DeltaTime, errortypeForThisScreen);

			return ret;
		}


		public void DrawSignInToGPGSStuff(SpriteBatch pointspritebatch, Vector2 LateralOffset)
        {
			rendercomponent.DrawRenderingComponent(LateralOffset, pointspritebatch);

			backbutton.DrawButton(pointspritebatch, LateralOffset + new Vector2(0, Lerper.Value), 1.0f);
		}
	}



	
}
