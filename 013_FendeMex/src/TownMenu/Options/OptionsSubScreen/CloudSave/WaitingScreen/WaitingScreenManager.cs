/*
 * Starts a cloud load or save when built, then polls the static flags on CloudSaveNetworkManager
 * each frame until the request ends or about 6 time units of DeltaTime pass. It reports the
 * outcome to CloudSaveManager by writing the static nextcloudsavestate, and for failures fills the
 * static error fields on CloudSaveErrorManager before returning true.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Input;
using SEngine.Localization;
using FendeMex.Game.Tutorial;
using FendeMex.Network;
using FendeMex.Network.CloudSave;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.CloudSave.WaitingScreen
{
	class WaitingScreenManager
	{
		CloudSaveState state;
		float Timer;
		public WaitingScreenManager( ValkyrieWithTextBox valkyriewithtextbox , CloudSaveState cloudsavestate , PersistentNetworkManager persistentnetworkmanager , Player player)
		{
			// call cloud save or load

			// callback will setup the state for us

			state = cloudsavestate;
			string txt = Localization.GetText(1722);

			if(cloudsavestate == CloudSaveState.WaitingForLoad)
			{
				txt = Localization.GetText(1723); // loading

				bool success = persistentnetworkmanager.loadfromthecloud(player);
			}
			else
			{
				txt = Localization.GetText(1724);
				bool success = persistentnetworkmanager.SaveToTheCloud(player);
			}

			valkyriewithtextbox.SetTargetAndText(txt, PixelCharacter.Speech.SpeechDirection.Left, new Vector2(100, 00), new Vector2(170, 300));

			Timer = 0;
		}

		public bool UpdateWaitingScreenManager(float DeltaTime, Player player)
		{
			bool exit = false;

			Timer += DeltaTime;
			// The timer is the sum of DeltaTime values. Once it passes 6, the request is treated
			// as a local timeout even if the network flags are still set.
			if(Timer > 6)
			{
				// timeout error
				CloudSaveManager.nextcloudsavestate = CloudSaveState.ErrorScreen;
				CloudSaveErrorScreen.CloudSaveErrorManager.errortype = ServerRequestErrorType.LocalGamesideTimeOut;

				CloudSaveNetworkManager.errorFromCloudSave = ServerRequestErrorType.LocalGamesideTimeOut;

				CloudSaveErrorScreen.CloudSaveErrorManager.stateerrororiginatedfrom = state;
				exit = true;

				// The shared wait flags are cleared so a later request does not start out looking
				// busy.
				CloudSaveNetworkManager.IsWaitingForServer_ForSomethingToDoWthCloudSave = false;
				CloudSaveNetworkManager.IsWaitingToCompleteLoadFromCloud = false;
				CloudSaveNetworkManager.IsWaitingToCompleteSaveToCloud = false;
			}

			if(!exit)
			{
				if (state == CloudSaveState.WaitingForLoad)
				{
					// A load counts as finished only when both the general server wait and the
					// load completion flags are clear; errorFromCloudSave then decides between
					// comparison and error.
					if (!CloudSaveNetworkManager.IsWaitingForServer_ForSomethingToDoWthCloudSave
						&& !CloudSaveNetworkManager.IsWaitingToCompleteLoadFromCloud )
					{
						exit = true;

						if (CloudSaveNetworkManager.errorFromCloudSave == ServerRequestErrorType.NoError_EverythingIsGreat)
						{
							CloudSaveManager.nextcloudsavestate = CloudSaveState.CompareLoadSetUp;
						}
						else
						{
							CloudSaveErrorScreen.CloudSaveErrorManager.errortype = CloudSaveNetworkManager.errorFromCloudSave;
							CloudSaveErrorScreen.CloudSaveErrorManager.stateerrororiginatedfrom = CloudSaveState.WaitingForLoad;
							CloudSaveManager.nextcloudsavestate = CloudSaveState.ErrorScreen;
						}
					}
				}
				else
				{
					// Save is done only when both the server wait and the save completion flags
					// are clear.
					if (!CloudSaveNetworkManager.IsWaitingForServer_ForSomethingToDoWthCloudSave
						&& !CloudSaveNetworkManager.IsWaitingToCompleteSaveToCloud)
					{
						exit = true;

						if (CloudSaveNetworkManager.errorFromCloudSave == ServerRequestErrorType.NoError_EverythingIsGreat)
						{
							CloudSaveManager.nextcloudsavestate = CloudSaveState.SaveComplete;

							// The used-cloud-save stat is stored only on the first successful
							// save, and the local save is written only then.
							if(!player.stats.PlayerHasUsedCloudSave)
							{
								player.stats.PlayerHasUsedCloudSave = true;
								player.SaveThisPlayer(false);
							}
						}
						else
						{
							CloudSaveErrorScreen.CloudSaveErrorManager.errortype = CloudSaveNetworkManager.errorFromCloudSave;
							// Save errors are recorded with the save waiting state as their origin state.
							CloudSaveErrorScreen.CloudSaveErrorManager.stateerrororiginatedfrom = state;
							CloudSaveManager.nextcloudsavestate = CloudSaveState.ErrorScreen;
						}
					}
				}
			}

			return exit;
		}

		/// <summary>
		/// Draws nothing; CloudSaveManager draws only the valkyrie during the waiting states.
		/// </summary>
		public void DrawWaitingScreenManager( SpriteBatch pointspritebatch)
		{

		}
	}
}
