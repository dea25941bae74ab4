using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen.GPGSGC
{
    //this is the thing that manages the google play services subscreen


    class GPGS_GCManager
    {
		//to detect wheer we are going back from

		bool Exiting;
		//**the game central thing**
		SubScreenTitle subscreenheading;

		//the sign in stuff
		SignInToGPGSStuff signingpgsstuff;
		bool ShowingSignInStuff;

		//temp block for sub accounts
		TempBlock.TBmanager tbmanager;


		//the manager that holds the buttons
		Btns.ButtonManager buttonmanager;


		/// <summary>
		/// The returned string goes unchanged to ShowLeaderboard.
		/// </summary>
		internal static string GetLEaderboardID()
        {
			string LBid = "YOUR_LEADERBOARD_ID";
			return LBid;
        }
		/// <summary>
		/// When the sub-account block flag is set, only tbmanager exists and signingpgsstuff is
		/// never built. Update and Draw branch on the same flag.
		/// </summary>
		public GPGS_GCManager(Player player)
        {
			subscreenheading = new SubScreenTitle(SignInSCreenState.GPGS_GAmeCentre);

			//dont need any of this stuff if were sign in in the first place to our gamecentres, its just a matter of not seing the google icon
			if (FlagSettings.NewSignIn_BlockSubAccoung)
            {
				tbmanager = new TempBlock.TBmanager();
            } else
            {
				
					// The sign-in panel is built only if not already signed in. ShowingSignInStuff
					// guards every use of signingpgsstuff.
					if (!SpringCenterManager.Instance().IsSignedIn())
					{
					ShowingSignInStuff = true;
						signingpgsstuff = new SignInToGPGSStuff(player);

					}

            }

			//always there for all flags of sign in system
			
			buttonmanager = new Btns.ButtonManager();
		}

		/// <summary>
		/// Returns true to make the caller skip its own update this frame. That happens while
		/// sign-in runs or fails, and on the exit tap.
		/// </summary>
		public bool Updatefacegogs_gcManager(float DeltaTime, Player player, Vector2 Offset)
		{
			bool ret = false;

			if (FlagSettings.NewSignIn_BlockSubAccoung)
            {
				ret = tbmanager.UpdateTBmanager(DeltaTime, player, Offset);
			}
			else
            {	if (ShowingSignInStuff)
                {
					if (signingpgsstuff.UpdateSignInToGPGSButton(DeltaTime, player))
                    {
						// The panel is hidden only when it finished and the service really reports
						// signed in. A finished but failed sign-in keeps blocking.
						if (SpringCenterManager.Instance().IsSignedIn())
						{
							//now it should only show in sign in check if signed in after clicking the button, the field still says true when success
							ShowingSignInStuff = false;
						}
                        else
                        {
							//fail, still block the update
							ret = true;
                        }
                    } else
                    {
						ret = true;//when were powering up signing some where needs to block on the update in the end screen or thers a double effect
										//were waiting on a signin no matter what
                    }

				}

				if (!ShowingSignInStuff)
				{

					//allow the same escape from this screen as signing in and out screen, within reason
					if (Offset.X == 0 && !Exiting)
					{
						// Any tap on the settled screen starts the exit. Exiting is never cleared,
						// so this fires once per manager.
						if (player.player.touchinput.MultiTouchTapArray[0].X >= 0)
						{
							Exiting = true;
							ret = true;
						}
					}
				}
				
            }

			//always runs
			buttonmanager.UpdateButtonManager(DeltaTime, player, Offset);
			return ret;
		}

		public void Drawgogs_gcManager(Vector2 LateralOffset, SpriteBatch pointspritebatch)
		{
			subscreenheading.DrawSubScreenTitle(LateralOffset, pointspritebatch);

			if (FlagSettings.NewSignIn_BlockSubAccoung)
			{
				tbmanager.DrawTBmanager(pointspritebatch);
			} else
            {
				if (ShowingSignInStuff)
				{
					signingpgsstuff.DrawSignInToGPGSStuff(pointspritebatch, LateralOffset);
				}
			}
			

			
			buttonmanager.DrawButtonManager(pointspritebatch, LateralOffset);

			

		}

	}
}
