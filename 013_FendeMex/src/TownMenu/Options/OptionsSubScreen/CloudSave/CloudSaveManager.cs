/*
 * Runs the cloud save screens as a state machine driven by cloudsavestate and also holds a polling
 * wrapper for saved-game dialogues. Each call to UpdateCloudSaveManager updates the active
 * sub-screen manager. When that manager signals completion, the method moves to the state placed
 * in the static nextcloudsavestate (for example by WaitingScreenManager) or to a fixed state, and
 * builds the next manager. Exiting is latched the first time StartedExit is raised; after that,
 * the sub-screens' ExitNow flags mean leave the whole screen. GPGS_CloudSave hands serialized
 * player data to GooglePlayServicesManager, opens the saved-games UI, then polls and clears that
 * manager's success flags.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Input;
using SEngine.Localization;
using System;
using Spring.Comms;
using FendeMex.Game.Tutorial;
using FendeMex.Network;
using FendeMex.Network.CloudSave;
using FendeMex.TownMenu.Options.OptionsSubScreen.CloudSave.ConfirmComplete;
using FendeMex.TownMenu.Options.OptionsSubScreen.CloudSave.ConfirmLoadOrSave;
using FendeMex.TownMenu.Options.OptionsSubScreen.CloudSave.LoadConfirmOrCancel;
using FendeMex.TownMenu.Options.OptionsSubScreen.CloudSave.NoSignedIn;
using FendeMex.TownMenu.Options.OptionsSubScreen.CloudSave.Save_Or_Load;
using FendeMex.TownMenu.Options.OptionsSubScreen.CloudSave.SaveComparison;
using FendeMex.TownMenu.Options.OptionsSubScreen.CloudSave.WaitingScreen;
using FendeMex.VikingCharacters.VillagePeople.TravellingMerchent;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.CloudSave
{
	/// <summary>
	/// The valkyrie text box is shared by every sub-screen manager, and only the manager for the
	/// current state is updated and drawn; the other manager fields may be null until their state
	/// is first entered.
	/// </summary>
	class CloudSaveManager
	{
		bool Exiting;
		CloudSaveState cloudsavestate;

		/// <summary>
		/// Static so sub-screen managers can name the state to switch to without holding a
		/// reference to this instance; it is read when the current sub-screen reports completion.
		/// </summary>
		static internal CloudSaveState nextcloudsavestate;

		Save_Or_Load.SaveOfLoadScreenManager SelectSaveOrLoadmanager;
		WaitingScreen.WaitingScreenManager waitingscreenmanager;
		ConfirmLoadOrSave.ConfirmLoadOrSaveManager confirmloadorsavemanager;

		ValkyrieWithTextBox valkyrie;
		CloudSaveErrorScreen.CloudSaveErrorManager cloudsaveerrormanager;
		ConfirmComplete.CLoudConfirmationManager confirmManager;
		string VikingsID;


		public bool CloudSaveAvailable;

		NoSignedIn.NotSignedInManager notsignedinmanager;
		SaveComparison.SaveComparrisonManager savecomparemanager;
		LoadConfirmOrCancel.LoadConfirmOrCancelManager loadconfirmmanager;
		SpringCenterCloudSave.SC_CloudManager sc_cloudmanager;
		public CloudSaveManager(Player player)
		{
			// Also fills CloudSaveAvailable through the out parameter; when it is false the
			// constructor replaces the start state with NotSignedIn.
			VikingsID = player.socialData.GetThisUID(SocialType.Spring, out CloudSaveAvailable);

			// ValkyrieWithTextBox
			valkyrie = new ValkyrieWithTextBox("  ", new Vector2(800,1200), new Vector2(100,200), PixelCharacter.Speech.SpeechDirection.Left,
				new Vector2(100, 0), false);

			SelectSaveOrLoadmanager = new SaveOfLoadScreenManager( valkyrie);
			cloudsavestate = CloudSaveState.SelectSaveOrLoad;
			nextcloudsavestate = cloudsavestate;

			// Paired with the SetCameraForCredits(false) call made once, when an exit first
			// starts, in UpdateCloudSaveManager.
			MenuCameraManager.SetCameraForCredits(true);

			if (!CloudSaveAvailable)
			{
				cloudsavestate = CloudSaveState.NotSignedIn;
				nextcloudsavestate = cloudsavestate;
				notsignedinmanager = new NotSignedInManager(valkyrie);
			}
		}

		/// <summary>
		/// The state blocks below are separate ifs, not else-ifs, so a block that switches to a
		/// state whose block comes later in this method lets that state update in the same call.
		/// For example, WaitingForLoad switching to CompareLoadSetUp builds and updates the
		/// comparison screen at once. The return value means the screen is finished, and
		/// StartedExit means the leave transition began this frame.
		/// </summary>
		public bool UpdateCloudSaveManager( float DeltaTime , out bool StartedExit , ref Player player , PersistentNetworkManager persistentnetworkmanager)
		{
			bool exit = false;
			StartedExit = false;
			valkyrie.UpdateValkyrieWithTextBox(DeltaTime);

			if(cloudsavestate == CloudSaveState.NotSignedIn)
			{
				
				StartedExit = notsignedinmanager.UpdateNotSignedInManager(player , valkyrie ,  DeltaTime);
				// Exiting is only set at the end of a previous call, so the not-signed-in screen
				// must first raise StartedExit and then report ExitNow on a later frame before
				// exit is returned.
				if(Exiting)
				{
					if(notsignedinmanager.ExitNow)
					{
						exit = true;
					}
				}
			}

			if(cloudsavestate == CloudSaveState.SelectSaveOrLoad)
			{
				StartedExit = SelectSaveOrLoadmanager.UpdateSaveOfLoadScreenManager(player , DeltaTime);

				if (Exiting)
				{
					if (SelectSaveOrLoadmanager.ExitNow)
					{
						exit = true;
					}
				}
				else
				{
					// Before an exit has started, ExitNow means the player picked an option, and
					// the target state is whatever nextcloudsavestate holds at that moment.
					if(SelectSaveOrLoadmanager.ExitNow)
					{
						cloudsavestate = nextcloudsavestate;
						confirmloadorsavemanager = new ConfirmLoadOrSaveManager(cloudsavestate, valkyrie);
					}
				}
			}

			if(cloudsavestate == CloudSaveState.ConfirmSave)
			{
				var exitNow = confirmloadorsavemanager.UpdateConfirmLoadOrSaveManager(DeltaTime , player);
				if(exitNow)
				{
					// Backing out builds a fresh selection manager, and the cloud save/load starts
					// only when the WaitingScreenManager is constructed.
					if(nextcloudsavestate == CloudSaveState.SelectSaveOrLoad)
					{
						SelectSaveOrLoadmanager = new SaveOfLoadScreenManager(valkyrie);
						cloudsavestate = nextcloudsavestate;
					}
					else
					{
						cloudsavestate = nextcloudsavestate;
						// Constructing this manager starts the cloud request; it treats any state
						// other than WaitingForLoad as a save.
						waitingscreenmanager = new WaitingScreenManager(valkyrie, cloudsavestate, persistentnetworkmanager , player);
					}
				}
			}

			if(cloudsavestate == CloudSaveState.WaitingForSave)
			{
				var exitNow = waitingscreenmanager.UpdateWaitingScreenManager(DeltaTime, player);

				if(exitNow)
				{
					// WaitingScreenManager sets nextcloudsavestate to SaveComplete or ErrorScreen
					// before reporting completion, so this branch picks between an error screen
					// and the completion confirmation.
					cloudsavestate = nextcloudsavestate;

					if(nextcloudsavestate == CloudSaveState.ErrorScreen)
					{
						cloudsaveerrormanager = new CloudSaveErrorScreen.CloudSaveErrorManager( CloudSaveState.WaitingForSave , valkyrie);
					}
					else
					{
						confirmManager = new CLoudConfirmationManager(valkyrie, cloudsavestate);
					}
				}
			}

			if(cloudsavestate == CloudSaveState.SaveComplete)
			{
				exit = confirmManager.UpdateCLoudConfirmationManager(DeltaTime, player, out StartedExit);
			}



			if(cloudsavestate == CloudSaveState.ConfirmLoad)
			{
				var exitNow = confirmloadorsavemanager.UpdateConfirmLoadOrSaveManager(DeltaTime, player);
				if (exitNow)
				{
					if (nextcloudsavestate == CloudSaveState.SelectSaveOrLoad)
					{
						SelectSaveOrLoadmanager = new SaveOfLoadScreenManager( valkyrie);
						cloudsavestate = CloudSaveState.SelectSaveOrLoad;
					}
					else
					{
						cloudsavestate = nextcloudsavestate;
						waitingscreenmanager = new WaitingScreenManager(valkyrie, cloudsavestate, persistentnetworkmanager , player);
					}
				}
			}

			if(cloudsavestate == CloudSaveState.WaitingForLoad)
			{
				var exitNow = waitingscreenmanager.UpdateWaitingScreenManager(DeltaTime, player);

				if (exitNow)
				{
					// On success the next state is CompareLoadSetUp, and no manager is built here
					// because the CompareLoadSetUp block below builds it in this same call.
					cloudsavestate = nextcloudsavestate;

					if (nextcloudsavestate == CloudSaveState.ErrorScreen)
					{
						cloudsaveerrormanager = new CloudSaveErrorScreen.CloudSaveErrorManager( CloudSaveState.WaitingForLoad , valkyrie);
					}
				}
			}

			if(cloudsavestate == CloudSaveState.CompareLoad 
				|| cloudsavestate == CloudSaveState.CompareLoadSetUp)
			{
				// A one-frame setup state: it creates the confirmation manager and immediately
				// becomes CompareLoad, so it is never seen by DrawCloudSaveManager.
				if (cloudsavestate == CloudSaveState.CompareLoadSetUp)
				{
					confirmManager = new CLoudConfirmationManager(valkyrie, cloudsavestate);
					cloudsavestate = CloudSaveState.CompareLoad;
				}

				// The confirmation's own exit request is discarded, so this screen can only
				// advance to the comparison and never leave the cloud save menu.
				bool ignoredStartedExit;
				var exitNow = confirmManager.UpdateCLoudConfirmationManager(DeltaTime, player, out ignoredStartedExit);

				if(exitNow)
				{
					cloudsavestate = CloudSaveState.ConfirmLoad_WithComparison;
					savecomparemanager = new SaveComparrisonManager( player ,  valkyrie);
				}
			}

			if(cloudsavestate == CloudSaveState.ConfirmLoad_WithComparison)
			{
				// Takes player by ref, so the comparison screen may replace the player object seen
				// by the caller.
				bool exitNow = savecomparemanager.UpdateSaveComparrisonManager(ref player, DeltaTime);

				if(exitNow)
				{
					loadconfirmmanager = new LoadConfirmOrCancelManager( savecomparemanager.DidLoadFromCloud , valkyrie);
					cloudsavestate = CloudSaveState.LoadFromCloudFinalScreen;
				}
			}

			if(cloudsavestate == CloudSaveState.LoadFromCloudFinalScreen)
			{
				exit = loadconfirmmanager.UpdateLoadConfirmOrCancelManager(DeltaTime, player , valkyrie , out StartedExit);

				// After a cloud load, the final screen's exit signals are suppressed, and
				// DoCloudSaveEvent restarts the game instead of the normal menu exit.
				if(StartedExit)
				{
					if(savecomparemanager.DidLoadFromCloud)
					{
						StartedExit = false;
					}
				}

				if(exit && savecomparemanager.DidLoadFromCloud)
				{
					exit = false;
					DoCloudSaveEvent(player);
				}
			}

			if (cloudsavestate == CloudSaveState.ErrorScreen)
			{
				var exitNow = cloudsaveerrormanager.UpdateCloudSaveErrorManager(player, DeltaTime);

				if (exitNow)
				{
					SelectSaveOrLoadmanager = new SaveOfLoadScreenManager(valkyrie);
					cloudsavestate = CloudSaveState.SelectSaveOrLoad;
				}
			}

			// Another one-frame setup state: it builds SC_CloudManager and falls straight into the
			// GC_Cloudsave block below in the same call.
			if( cloudsavestate == CloudSaveState.GC_CloudsaveSetUp)
			{
				sc_cloudmanager = new SpringCenterCloudSave.SC_CloudManager(player , valkyrie);

				cloudsavestate = CloudSaveState.GC_Cloudsave;
			}

			if(cloudsavestate == CloudSaveState.GC_Cloudsave)
			{
				var exitNow = sc_cloudmanager.UpdateSC_CloudManager(DeltaTime, player, valkyrie);

				// A completed load applies the returned save string and restarts the game. Any
				// other completion both starts and finishes the exit in one call, unless an exit
				// is already underway.
				if(exitNow && sc_cloudmanager.DidLoadFromCloud)
				{
					player.LoadThisPlayerFromCloudSave(sc_cloudmanager.NewCloudSaveString);
					DoCloudSaveEvent(player);
				}
				else
				{
					if(exitNow)
					{
						if (!Exiting)
						{
							StartedExit = true;
							exit = true;
						}
					}
				}
			}

			// Runs once per screen: after Exiting is latched, later StartedExit values do not
			// restore the camera again.
			if(!Exiting & StartedExit)
			{
				StartedExit = true;
				MenuCameraManager.SetCameraForCredits(false);
				Exiting = true;
			}


			return exit;
		}

		/// <summary>
		/// Can be reached on consecutive frames, so it returns early once the splash setup state
		/// has already been requested.
		/// </summary>
		void DoCloudSaveEvent(Player player)
		{
			if(Game1.nextgamestate == GameState.SplashSetUp)
			{
				return;
			}

			player.SaveThisPlayer(false);

			TravellingMerchantGuy.justloaded = true;
			Game1.nextgamestate = GameState.SplashSetUp;
			// call setup game
			Game1.IsLoadingNewGameFromCloudSave = true;
			Game1.screenfade.BeginFade(true);
			QuickLinkMenu.QuickLinkPlusButton.BlockQuickLinks = false;
		}

		/// <summary>
		/// Draws only the active sub-screen, then the valkyrie last so it sits on top. The waiting
		/// states show nothing besides the valkyrie.
		/// </summary>
		public void DrawCloudSaveManager( SpriteBatch pointspritebatch)
		{
			if( cloudsavestate == CloudSaveState.NotSignedIn)
			{
				notsignedinmanager.DrawNotSignedInManager(pointspritebatch);
			}
			else if(cloudsavestate == CloudSaveState.SelectSaveOrLoad)
			{
				SelectSaveOrLoadmanager.DrawSaveOfLoadScreenManager(pointspritebatch);
			}
			else if(cloudsavestate == CloudSaveState.ConfirmSave)
			{
				confirmloadorsavemanager.DRawConfirmLoadOrSaveManager(pointspritebatch);
			}
			else if(cloudsavestate == CloudSaveState.GC_Cloudsave)
			{
				sc_cloudmanager.DrawSC_CloudManager(pointspritebatch);
			}
			else if(cloudsavestate == CloudSaveState.WaitingForSave)
			{
				// draw nothing
			}
			else if(cloudsavestate == CloudSaveState.SaveComplete)
			{
				confirmManager.DRawCLoudConfirmationManager(pointspritebatch);
			}
			else if(cloudsavestate == CloudSaveState.ConfirmLoad)
			{
				confirmloadorsavemanager.DRawConfirmLoadOrSaveManager(pointspritebatch);
			}
			else if( cloudsavestate == CloudSaveState.WaitingForLoad)
			{
				// draw nothing
			}
			else if( cloudsavestate == CloudSaveState.CompareLoad)
			{
				confirmManager.DRawCLoudConfirmationManager(pointspritebatch);
			}
			else if(cloudsavestate == CloudSaveState.ConfirmLoad_WithComparison)
			{
				savecomparemanager.DrawSaveComparrisonManager(pointspritebatch);
			}
			else if(cloudsavestate == CloudSaveState.LoadFromCloudFinalScreen)
			{
				loadconfirmmanager.DrawLoadConfirmOrCancelManager(pointspritebatch);
			}
			else if(cloudsavestate == CloudSaveState.ErrorScreen)
			{
				cloudsaveerrormanager.DrawCloudSaveErrorManager(pointspritebatch);
			}
			valkyrie.DrawValkyrieWithTextBox(pointspritebatch);
		}
	}

	/// <summary>
	/// Each dialogue is one Open call followed by repeated Check calls until one returns true; the
	/// Open call resets the result flags.
	/// </summary>
	class GPGS_CloudSave
	{
		public bool WaitingForGoogle;

		public bool HasLoadedSave;
		public bool HasSavedSave;

		public string SaveStringReturned;

		public bool LocalTimeOut;

		string originalStr;

		float TimeOutTimer;

		public bool LoadError_StringLengthZero;

		public GPGS_CloudSave()
		{

		}

		public void OpenCloudSaveDialogue( Player player , string DescOfSave , string SaveFileName)
		{
			LoadError_StringLengthZero = false;

			WaitingForGoogle = true;
			HasLoadedSave = false;
			HasSavedSave = false;

			GooglePlayServices.GooglePlayServicesManager.instance.saveBitmap
				= MainActivity.saveBitmap1;

			GooglePlayServices.GooglePlayServicesManager.instance.currentSaveName = SaveFileName;
			GooglePlayServices.GooglePlayServicesManager.instance.currentDescription = DescOfSave;

			// The player is serialized here, and that string is what gets passed to the Google
			// Play manager to be saved if the player saves from the dialogue.
			originalStr = player.SaveThisPlayer(true);
			GooglePlayServices.GooglePlayServicesManager.instance.SetDataToBeSaved( originalStr );

			SpringCenterManager.Instance().ShowSavedGames();

			TimeOutTimer = 0;
			LocalTimeOut = false;
		}

		public bool CheckCloudSaveDislogueStatus( float DeltaTime)
		{
			bool finished = false;

			TimeOutTimer += DeltaTime;

			if(WaitingForGoogle)
			{
				// The success flags on the shared Google Play manager are cleared as soon as they
				// are read, so a later dialogue does not see a stale result. Save is tested before
				// load, and both can complete in the same call.
				if(GooglePlayServices.GooglePlayServicesManager.instance.hasSavedSnapshotSuccessfully)
				{
					GooglePlayServices.GooglePlayServicesManager.instance.hasSavedSnapshotSuccessfully = false;
					WaitingForGoogle = false;
					finished = true;
					HasSavedSave = true;
					System.Console.WriteLine("saved to gplay");
				}

				if(GooglePlayServices.GooglePlayServicesManager.instance.hasLoadedSnapshotSuccessfully)
				{
					System.Console.WriteLine("loaded from gplay");

					GooglePlayServices.GooglePlayServicesManager.instance.hasLoadedSnapshotSuccessfully = false;
					SaveStringReturned = GooglePlayServices.GooglePlayServicesManager.instance.GetMostRecentlyLoadedSnapshotDataAsString();
					WaitingForGoogle = false;
					finished = true;
					HasLoadedSave = true;

					// An empty returned string counts as a failed load: HasLoadedSave is cleared
					// and LoadError_StringLengthZero is set, while finished stays true.
					if(SaveStringReturned.Length == 0)
					{
						HasLoadedSave = false;
						LoadError_StringLengthZero = true;
					}
				}
			}

			return finished;
		}
	}
}
