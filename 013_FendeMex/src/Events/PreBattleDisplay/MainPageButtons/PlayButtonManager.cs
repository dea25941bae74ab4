/*
 * Runs the play control at the lower right of an event page. On page 0 it shows a play button once
 * server time is known and an active event exists; the button starts greyed when stamina is not
 * above zero. On page 1 it shows two text lines: a countdown to the future event, or fallback
 * texts. Other pages draw a blank line. Update returns true only for a tap on page 0 while the
 * page is at rest and stamina is left.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Localization;
using FendeMex.GenericUI;
using FendeMex.Events.CurrentEvent;

namespace FendeMex.Events.PreBattleDisplay.MainPageButtons
{
	class PlayButtonManager
	{
		UITextButton PlayButton;
		bool UseBTN;
		string AlternateString, AlternateStringTwo;
		GameObject TextObject;
		int PageNumber;
		bool UseStringTwo;
		bool WaitingToACtivatePlayButton;
		public PlayButtonManager(int Page, Player player)
		{
			AlternateStringTwo = " ";
			AlternateString = " ";
			PageNumber = Page;
			PlayButton = new UITextButton(Localization.GetText(251), 1);
			if (PageNumber == 0)
			{
				AlternateString = Localization.GetText(265);
			}
			UseBTN = false;
			PlayButton.vLocation = new Vector2(874, 675); 
			AlternateString = " ";
			TextObject = new GameObject();
			TextObject.scale = AssetContainer.TextScaleFour;
			TextObject.SetAllColours(ColourData.MainRed);
			TextObject.vLocation = new Vector2(800, 675);
			UseStringTwo = false;
			// With no stamina the button starts greyed, and the waiting flag lets page 0 enable it
			// later.
			if (!(player.evemtstamina.GetCurrentStamina(true) > 0))
			{
				PlayButton.SetToGreyedOut();
				WaitingToACtivatePlayButton = true;
			}
		}
		public bool UpdatePlayButtonManager(float DeltaTime, Player player, Vector2 Offset, bool SomethingChanged)
		{
			bool PressedPlay = false;
			// The wave selector's stamina change can only switch the button on here, never off.
			if (SomethingChanged)
			{
				if (player.evemtstamina.GetCurrentStamina(true) > 0)
				{
					PlayButton.bActive = true;
				}	
			}
			if (PageNumber == 0)
			{
				// Waiting ends only when server time, an active event and stamina are all present.
				if (WaitingToACtivatePlayButton)
				{
					if (CurrentEventStaticHolder.IsServerTime)
					{
						if (CurrentEventStaticHolder.HasCurrentlyActiveEvent)
						{
							if (player.evemtstamina.GetCurrentStamina(true) > 0)
							{
								WaitingToACtivatePlayButton = false;
								PlayButton.bActive = true;
							}	
						}	
					}
				}
				// Without server time the button is hidden and the text path draws instead.
				if (CurrentEventStaticHolder.IsServerTime)
				{
					UseBTN = true;
					if (Offset.X == 0)
					{
						if (CurrentEventStaticHolder.HasCurrentlyActiveEvent)
						{
							PressedPlay = PlayButton.IsClicked(player.player.touchinput, Vector2.Zero, 10, 10, false);	
						}	
					}
				}
				else
				{
					UseBTN = false;
				}
				TextObject.AlphaCycle(0.2f, 1, 0.7f);
				TextObject.UpdateColours(DeltaTime);
			}
			else if (PageNumber == 1)
			{
				AlternateString = Localization.GetText(266);
				if (CurrentEventStaticHolder.HasEventInTheFuture)
				{
					bool UseBigTime;
					// Counts down from now to the future event's start as hh:mm:ss; if that start
					// has passed, both lines switch to other texts.
					AlternateStringTwo = TimeUtils.GetDifferenceInTimeAsString(CurrentEventStaticHolder.QuickGetEventFrom_FUTURE_CheckFirst(true).EventStartTime, Game1.timemanager.GetDateTimeNow(out UseBigTime, false), "hh\\:mm\\:ss", true);
					if (CurrentEventStaticHolder.QuickGetEventFrom_FUTURE_CheckFirst(true).EventStartTime < Game1.timemanager.GetDateTimeNow(out UseBigTime, false))
					{
						AlternateString = Localization.GetText(267);
						AlternateStringTwo = Localization.GetText(268);
					}
				}
				else
				{
					AlternateString = Localization.GetText(727);
					AlternateStringTwo = Localization.GetText(270);
				}
				UseStringTwo = true;
				
			}
			if (PressedPlay)
			{
				// A last stamina read, with false instead of true, can still cancel the press.
				if (!(player.evemtstamina.GetCurrentStamina(false) > 0))
				{
					PressedPlay = false;
				}
			}
			return PressedPlay;
		}
		public void DrawPlayButton(SpriteBatch pointspritebatch, Vector2 Offset)
		{
			if (UseBTN)
			{
				if (CurrentEventStaticHolder.HasCurrentlyActiveEvent)
				{
					PlayButton.DrawButton(pointspritebatch, Offset, 1);	
				}
				
			}
			else
			{
				Vector2 OffsetTwo;
				OffsetTwo = new Vector2(0, 0);
				// Two lines sit 15 above and 15 below the text location; a single line sits on it.
				if (UseStringTwo)
				{
					OffsetTwo.Y = -15;
				}
				TextFunctions.DrawJustifiedText(AlternateString, TextObject.scale, TextObject.vLocation + Offset + OffsetTwo, TextObject.GetColour(), TextObject.fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch);

				if (UseStringTwo)
				{
					OffsetTwo.Y = -OffsetTwo.Y;
					TextFunctions.DrawJustifiedText(AlternateStringTwo, TextObject.scale, TextObject.vLocation + Offset + OffsetTwo, TextObject.GetColour(), TextObject.fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch);
				}
			}
		}
	}
}
