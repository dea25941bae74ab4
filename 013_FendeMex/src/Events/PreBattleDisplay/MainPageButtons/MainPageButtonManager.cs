/*
 * Holds an event page's action controls: a rewards button, an optional party button, the play
 * button, and a starting-wave selector on page 0 only. Update reads them only while the rewards
 * panel is at rest. The wave selector's change signal is passed on to the play button.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Localization;
using FendeMex.GenericUI;
using FendeMex.Events.CurrentEvent;
using FendeMex.PremiumCurrency.Layout.equipment;

namespace FendeMex.Events.PreBattleDisplay.MainPageButtons
{
	class MainPageButtonManager
	{
		UITextButton RewardButton;
		UITextButton PartyButton;
		PlayButtonManager playbutton;
		WaveButtonSelector wavebutton;
		bool UsingStartingWave = false;

		public MainPageButtonManager(int Page, Player player, EventHolder eventholder)
		{
			float CentreY;
			CentreY = 200;
			RewardButton = new UITextButton(Localization.GetText(271), 1);
			RewardButton.vLocation = new Vector2(840, 300);

			// PartyButton exists only when this flag is set, and every later use checks the flag
			// again.
			if (FlagSettings.AllowParties_InEvents)
			{
				PartyButton = new UITextButton("PARTY", 1);
				PartyButton.vLocation = new Vector2(840,400);
			}
			UsingStartingWave = false;
			playbutton = new PlayButtonManager(Page,player);
			// wavebutton exists only on page 0; UsingStartingWave guards each use of it.
			if (Page == 0)
			{
				UsingStartingWave = true;
				wavebutton = new WaveButtonSelector(player, eventholder);
			}
		}
		public void UpdateMainPageButtonManager(Player player, float DeltaTime, Vector2 Offset, out bool SwitchToRewards, out bool PressedPlay, EventHolder eventholder, Vector2 RewardsOffset, out bool SwitchToParty)
		{
			SwitchToRewards = false;
			PressedPlay = false;
			bool SomethingChanged = false;
			SwitchToParty = false;

			if (RewardsOffset.X == 0)
			{
				// Rewards and party taps count only while the page isn't sliding; the play button
				// and wave selector do their own offset checks.
				if (Offset.X == 0)
				{
					SwitchToRewards = RewardButton.IsClicked(player.player.touchinput, Vector2.Zero, 10, 10, false);

					if (FlagSettings.AllowParties_InEvents)
					{
						SwitchToParty = PartyButton.IsClicked(player.player.touchinput, Vector2.Zero, 10, 10, false);
					}
				}
				if (UsingStartingWave)
				{
					if (CurrentEventStaticHolder.HasCurrentlyActiveEvent)
					{
						SomethingChanged = wavebutton.UpdateWaveButtonSelector(player,Offset, eventholder, DeltaTime);
					}	
				}
				PressedPlay = playbutton.UpdatePlayButtonManager(DeltaTime,player,Offset,SomethingChanged);
			}
		}

		public void DrawMainPageButtonManager(SpriteBatch pointspritebatch, Vector2 Offset)
		{
			// A negative offset is flipped, so these buttons slide toward +x whichever way the
			// page leaves.
			if (Offset.X < 0)
			{
				Offset.X = -Offset.X;
			}
			RewardButton.DrawButton(pointspritebatch, Offset, 1);
			if (FlagSettings.AllowParties_InEvents)
			{
				PartyButton.DrawButton(pointspritebatch, Offset, 1);
			}
			playbutton.DrawPlayButton(pointspritebatch, Offset);
			if (UsingStartingWave)
			{
				if (CurrentEventStaticHolder.HasCurrentlyActiveEvent)
				{
					wavebutton.DrawWaveButtonSelector(pointspritebatch, Offset);
				}	
			}
		}
	}
}
