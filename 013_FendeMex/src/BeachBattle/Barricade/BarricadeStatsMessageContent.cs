/*
 * Shows the barricade outcome panel as up to four lines of localized text that slide in
 * horizontally. ActivateMessage picks the texts according to whether the barricade health is zero
 * or less, then moves the lerp offset from 1024 to 0. A tap or back press during update moves the
 * offset toward -1024, and the panel deactivates once the offset passes -1000. Update returns true
 * on the frame the player dismisses the panel.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
namespace FendeMex.BeachBattle.Barricade
{
	class BarricadeStatsMessageContent:GameObject
	{
		LerpHandler_Float lerper;
		LerpHandler_Float lerper2;
		string TopString;
		string SecondString;
		string ThirdString;
		string FourthString;
		GameObject TextObject;
		/// <summary>
		/// Only supplies the grey colour of the fourth line.
		/// </summary>
		GameObject TextObject2;
		bool IsLerpingOff;
		bool Active;
		bool UsingFourthString;
		public BarricadeStatsMessageContent()
		{
			Active=false;
			lerper=new LerpHandler_Float();
			// Parked at 1024, off screen, until ActivateMessage starts the slide.
			lerper.SetLerp(true,1024,1024,3.0f,false);
			TextObject=new GameObject();
			TextObject.SetAllColours(FendeMex.GenericUI.ColourData.GoldTextColour);
			TextObject.vLocation=new Vector2(512,140);
			TextObject2=new GameObject();
			TextObject2.SetAllColours(FendeMex.GenericUI.ColourData.GreyTextColour);
		}

		public void ActivateMessage(int BarricadeHealthRemaining,FendeMex.Game.World.Data.TownName currenttown ,int CurrentWave)
		{
			Active=true;
				IsLerpingOff=false;
				lerper.SetLerp(true,1024,0,3.0f,false);
			UsingFourthString=false;

			if(BarricadeHealthRemaining <=0)
			{
				TopString=SEngine.Localization.Localization.GetText(176);

				SecondString=SEngine.Localization.Localization.GetText(177);
				ThirdString=SEngine.Localization.Localization.GetText(178);
				FourthString=SEngine.Localization.Localization.GetText(179);
			}
			else
			{
				TopString=SEngine.Localization.Localization.GetText(180);

				int sem= BarricadeSmashData.GetDefaultBarricadeSmashCounter(currenttown,CurrentWave);
				// Shows the remaining health next to the default smash count for this town and
				// wave.
				SecondString=string.Format(SEngine.Localization.Localization.GetText(181),BarricadeHealthRemaining,sem);
				ThirdString=SEngine.Localization.Localization.GetText(183);

				UsingFourthString=true;
				FourthString=SEngine.Localization.Localization.GetText(184);

				// Tap mode blanks the second line and uses a different fourth line.
				if(FlagSettings.UsenewTapBarricadeMode)
				{
					SecondString=" ";
					FourthString=SEngine.Localization.Localization.GetText(185);
				}
			}
		}


		public bool UpdateBarricadeStatsMessageContent(float DeltaTime,Player player)
		{
			bool tryToMoveOn=false;
			if(Active)
			{
				lerper.UpdateLerpHandler(DeltaTime);

				if(!IsLerpingOff)
				{
					// A non-negative X in the first tap slot counts as a tap. The back press is
					// consumed so it does not also act elsewhere.
					if(player.player.touchinput.MultiTouchTapArray[0].X>=0||player.inputmap.BackTapped)
					{
						player.inputmap.ConsumBackButton();
						tryToMoveOn=true;
						IsLerpingOff=true;
						// The final argument is true only when the slide-in had already reached
						// its target.
						lerper.SetLerp(false,-1024,-1024,3.0f,(lerper.Value==lerper.TargetValue));
					}
				}
				if(Active)
				{
					// Below -1000 the panel is effectively at its -1024 target and off screen.
					if(lerper.Value<-1000)
					{
						Active=false;
					}
				}
			}
			return tryToMoveOn;
		}
		public void DrawBarricadeStatsMessageContent(SpriteBatch pointspritebatch)
		{
			if(Active)
			{
				Vector2 currentoffset=new Vector2(lerper.Value,0);
				// Every line shares the lerp's X offset, and each is stacked lower by a fixed
				// amount scaled by ScreenRatioUpwardsMultiplier.Y.
				TextFunctions.DrawJustifiedText (TopString, 6*Sengine.UltraWideSreenDownardsMultiplier, TextObject.vLocation+currentoffset, TextObject.GetColour(),TextObject.fAlpha, AssetContainer.PixelFont, pointspritebatch, false, false);
				currentoffset.Y+=50 * Sengine.ScreenRatioUpwardsMultiplier.Y;
				TextFunctions.DrawJustifiedText (SecondString, 4*Sengine.UltraWideSreenDownardsMultiplier , TextObject.vLocation+currentoffset, TextObject.GetColour(),TextObject.fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch, false, false);
				currentoffset.Y+=30 * Sengine.ScreenRatioUpwardsMultiplier.Y;
				TextFunctions.DrawJustifiedText(ThirdString, 4*Sengine.UltraWideSreenDownardsMultiplier, TextObject.vLocation+currentoffset, TextObject.GetColour(),TextObject.fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch, false, false);
				if(UsingFourthString)
				{
					currentoffset.Y+=45 * Sengine.ScreenRatioUpwardsMultiplier.Y;
					TextFunctions.DrawJustifiedText(FourthString, 4*Sengine.UltraWideSreenDownardsMultiplier, TextObject.vLocation+currentoffset, TextObject2.GetColour(),TextObject.fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch, false, false);
				}
			}
		}
	}
}
