/*
 * Lets the player choose the wave an active event starts on, from 1 up to the highest wave
 * recorded for that event, and writes each choice into eventholder.StartingWave. The plus and
 * minus buttons repeat while held, through HoldRepeater, and grey out at the ends of the range. It
 * also owns a stamina bar, and Update returns that bar's change signal. An active event must exist
 * when it is constructed.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using SEngine;
using FendeMex.Events.CurrentEvent;
using FendeMex.GenericUI;

namespace FendeMex.Events.PreBattleDisplay.MainPageButtons
{
	class WaveButtonSelector
	{
		int MaxStartLevel;
		FendeMex.PremiumCurrency.Layout.equipment.PlusButton plusButton;
		FendeMex.PremiumCurrency.Layout.equipment.MinusButton minusButton;
		bool PlusActive, MinusActive;
		int CurrentLevel;
		bool showingStartingWaveDisplay;
		GameObject StartingLevelDisplay;
		HoldRepeater leftholder, rightholder;
		EventStaminaBar eventstamina;
		public WaveButtonSelector(Player player, EventHolder eventholder)
		{
			// Stamina is checked against the clock before the stamina bar is built.
			player.evemtstamina.CheckStminaAgainstClock();
			leftholder = new HoldRepeater();
			rightholder = new HoldRepeater();
			MaxStartLevel = player.worldbossstatus.GetMaxWaveReached(CurrentEventStaticHolder.QuickGet_CURRENTLYACTIVE_CheckFirst(true).Event_ID);
			// A recorded max of 0 becomes 1, so wave 1 is always selectable.
			if (MaxStartLevel == 0)
			{
				MaxStartLevel = 1;
			}
			plusButton = new FendeMex.PremiumCurrency.Layout.equipment.PlusButton();
			minusButton = new FendeMex.PremiumCurrency.Layout.equipment.MinusButton(0);
			float CentreY;
			
			CentreY = 500;

			minusButton.vLocation = new Vector2(780, CentreY);
			plusButton.vLocation = new Vector2(900, CentreY);
			// Selection starts at the highest wave, so plus starts greyed and minus is live only
			// if a lower wave exists; a max of 5 starts at 5 with minus live, and a max of 1 greys
			// both.
			if (MaxStartLevel < 2)
			{
				CurrentLevel = MaxStartLevel;
				SetButtonActivations(false, false);
			}
			else
			{
				CurrentLevel = MaxStartLevel;
				SetButtonActivations(false, true);
			}
			
			// The wave label exists only for a max above 1, and showingStartingWaveDisplay guards
			// its drawing.
			if (MaxStartLevel > 1)
			{
				showingStartingWaveDisplay = true;
				StartingLevelDisplay = new GameObject();
				StartingLevelDisplay.SetAllColours(ColourData.GoldTextColour);
				StartingLevelDisplay.SetAlpha(1);
				StartingLevelDisplay.scale = AssetContainer.TextScaleFour;
				StartingLevelDisplay.vLocation = new Vector2(840, CentreY - 50);
			}
			eventstamina = new EventStaminaBar(player, new Vector2(900,600));
			
			eventholder.StartingWave = CurrentLevel;
		}
		public void SetButtonActivations(bool PlusIsActive, bool MinusIsActive)
		{
			float GreyValue;
			GreyValue = 0.5f;
			// Inactive buttons are tinted half grey.
			if (PlusIsActive)
			{
				plusButton.SetAllColours(1, 1, 1);
				PlusActive = true;
			}
			else
			{
				plusButton.SetAllColours(GreyValue, GreyValue, GreyValue);
				PlusActive = false;
			}
			if (MinusIsActive)
			{
				minusButton.SetAllColours(1, 1, 1);
				MinusActive = true;
			}
			else
			{
				minusButton.SetAllColours(GreyValue, GreyValue, GreyValue);
				MinusActive = false;
			}
		}
		public bool UpdateWaveButtonSelector(Player player, Vector2 Offset, EventHolder eventholder, float DeltaTime)
		{
			bool StaminaLevelChanged;
			StaminaLevelChanged = false;
			// Input and the stamina bar update only while the page is at rest.
			if (Offset.X == 0)
			{
				StaminaLevelChanged = eventstamina.UpdateEventStaminaBar(player, DeltaTime);
				bool LeftSelector, RightSelector;
				LeftSelector = false;
				RightSelector = false;
				if (player.player.touchinput.MultiTouchTouchLocations[0].X >= 0)
				{
					// LeftSelector tracks plus and RightSelector tracks minus; each is hit-tested
					// only while a step that way is possible, so held repeats stop at the bounds.
					// Hit heights scale by the screen ratio's Y.
					if (CurrentLevel < MaxStartLevel)
					{
						LeftSelector = MathStuff.CheckPointCollision(true, plusButton.vLocation, plusButton.scale, plusButton.DrawRect.Width + 3, (plusButton.DrawRect.Height + 4)*Sengine.ScreenRatioUpwardsMultiplier.Y, player.player.touchinput.MultiTouchTouchLocations[0]);
					}

					if (CurrentLevel > 1)
					{
						RightSelector = MathStuff.CheckPointCollision(true, minusButton.vLocation, minusButton.scale, (minusButton.DrawRect.Width + 3), (minusButton.DrawRect.Height + 4)*Sengine.ScreenRatioUpwardsMultiplier.Y, player.player.touchinput.MultiTouchTouchLocations[0]);
					}
				}
				// Each repeat steps one wave and greys the end just reached; with a max of 3 at
				// wave 2, a plus step gives 3 and greys plus.
				if (leftholder.UpdateHoldRepeater(LeftSelector, DeltaTime))
				{
					CurrentLevel++;
					if (CurrentLevel == MaxStartLevel)
					{
						SetButtonActivations(false, true);
					}
					else
					{
						SetButtonActivations(true, true);
					}
					// Written on every step, so StartingWave matches the shown wave.
					eventholder.StartingWave = CurrentLevel;
				}
				if (rightholder.UpdateHoldRepeater(RightSelector, DeltaTime))
				{
					CurrentLevel--;
					if (CurrentLevel == 1)
					{
						SetButtonActivations(true, false);
					}
					else
					{
						SetButtonActivations(true, true);
					}
					eventholder.StartingWave = CurrentLevel;
				}
			}
			return StaminaLevelChanged;
		}
		public void DrawWaveButtonSelector(SpriteBatch pointspritebatch, Vector2 Offset)
		{
			minusButton.DrawButton(pointspritebatch, Offset, 1);
			plusButton.DrawButton(pointspritebatch, Offset, 1);

			if (showingStartingWaveDisplay)
			{
				TextFunctions.DrawJustifiedText("START ON WAVE " + CurrentLevel.ToString(), StartingLevelDisplay.scale, StartingLevelDisplay.vLocation + Offset, StartingLevelDisplay.GetColour(), StartingLevelDisplay.fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch);
			}
			eventstamina.DrawEventStaminaBar(pointspritebatch, Offset);
		}
	}
}
