/*
 * Shows a scrolling credits screen. CreditsManager waits a short pause, then starts an exit on a
 * tap release or the back button by fading the text, restoring the screen heading and resetting
 * the camera. It reports completion once the camera's world origin Y reaches its target.
 * CreditsScroller lays out one text object per non-marker line when it is built, moves them all
 * upward at a fixed speed, and fades out and restarts from the top after each pass.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Input;
using SEngine.Localization;
using System.Collections.Generic;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.Credits
{
	class CreditsManager
	{
		CreditsScroller creditsscroller;

		/// <summary>
		/// Timer grows only until it reaches Pause; until then Update returns early and Draw draws
		/// nothing.
		/// </summary>
		private float Timer = 0;

		private float Pause = 0.5f;

		bool Exiting;

		public CreditsManager()
		{
			// The heading is hidden while the credits run and forced back on when the exit starts.
			HeadingsManager.ScreenHeadingManager.ForceOffScreen = true;
			Exiting = false;
			Pause = 0.5f;
			// Scales are 4 for normal text, 5 for headings and 2 for blank rows; text starts 768
			// below the top, with 5 units of padding after each text row.
			creditsscroller = new CreditsScroller(
					CreditsData.GetCreditsData(),
					AssetContainer.PixelFont,
					4f,
					5f,
					2f,
					GenericUI.ColourData.BrightGoldTextColour,
					768,
					5);

			MenuCameraManager.SetCameraForCredits(true);
		}

		public bool UpdateCreditsManager( Player player , float DeltaTime , out bool StartedExit )
		{
			bool exit = false;
			StartedExit = false;

			if( Timer  < Pause)
			{
				Timer += DeltaTime;
				return exit;
			}

			if(!Exiting)
			{
				// The tap path and the back path perform identical exit steps, including clearing
				// the back press.
				if (player.player.touchinput.ReleaseTapArray[0].X > 0)
				{
					player.inputmap.ConsumBackButton();
					StartedExit = true;
					HeadingsManager.ScreenHeadingManager.ForceOnScreen = true;
					Exiting = true;
					MenuCameraManager.SetCameraForCredits(false);
					creditsscroller.FadeOutForExit();
				}
				else if (player.inputmap.BackTapped)
				{
					player.inputmap.ConsumBackButton();
					StartedExit = true;
					HeadingsManager.ScreenHeadingManager.ForceOnScreen = true;
					Exiting = true;
					MenuCameraManager.SetCameraForCredits(false);
					creditsscroller.FadeOutForExit();
				}
			}

			// Scrolling continues during the exit so the alpha fade started by FadeOutForExit
			// keeps advancing.
			creditsscroller.UpdateCreditsScroller( player.player.touchinput.MultiTouchTouchLocations , DeltaTime);

			if(Exiting)
			{
				// Exact float comparison: the exit completes only on the frame the world origin Y
				// equals its target.
				if(Sengine.TargetWorldOriginandScale.Y == Sengine.WorldOriginandScale.Y)
				{
					exit = true;
				}
			}


			return exit;
		}

		public void DrawCreditsManager( SpriteBatch pointspritebatch)
		{
			if (Timer < Pause)
			{
				return;
			}

			creditsscroller.DrawCreditsScroller(AssetContainer.PixelFont, pointspritebatch, Vector2.Zero);
		}

	}

	class CreditsScroller
	{
		string[] Credits;
		float FullTextHeight;

		float Momentum;

		float ScrollSpeed;

		float CurrentDrawPosition;

		GameObject TotalObjectAlphaAndColour;
		float VerticalStartOffsetFromTopOfScreen;

		List<SEngine.Objects.TextObject> textobjects;


		bool FadingOutForExit;
		public CreditsScroller(string[] _credits , SpringFont font , float NormalTextScale , float HeadingScale , float EmptyLineScale , Vector3 Colour , 
			float _VerticalStartOffsetFromTopOfScreen	,
			float ExtraPadWidthInScreenSpace )
		{
			FadingOutForExit = false;
			// Position moves up by ScrollSpeed times DeltaTime each update.
			ScrollSpeed = 80;
			VerticalStartOffsetFromTopOfScreen = _VerticalStartOffsetFromTopOfScreen;
			CurrentDrawPosition = VerticalStartOffsetFromTopOfScreen;

			TotalObjectAlphaAndColour = new GameObject();
			TotalObjectAlphaAndColour.SetDefaults();
			TotalObjectAlphaAndColour.SetAllColours(Colour.X , Colour.Y , Colour.Z);

			textobjects = new List<SEngine.Objects.TextObject>();

			Credits = _credits;

			int NormalStringCount = 0;
			int AllStringCount = 0;
			int EmptyStringCount = 0;

			// One measurement of "WPy" gives the row height used for every line, scaled per style.
			var charsizepos = SpringFontUtil.MeasureString("WPy" , font);
			float CurrentObjectHeightPosition = 0;
			int CurrentStringSizeToUse = 0; // types are 0 big , 1 normal


			SEngine.Objects.TextObject textthis;

			for (int i = 0; i < _credits.Length; i++)
			{
				// Marker entries only change the style and add no text object or height.
				if (Credits[i] == "#")
				{
					CurrentStringSizeToUse = 0;
				}
				else if( Credits[i] == "@")
				{
					CurrentStringSizeToUse = 1;
				}
				else if( Credits[i] == " ")
				{
					EmptyStringCount++;
					AllStringCount++;
					textthis = new SEngine.Objects.TextObject();
					textthis.SetText( Credits[i] , font);
					textthis.scale = EmptyLineScale;
					textthis.vLocation = new Vector2(512, CurrentObjectHeightPosition);

					CurrentObjectHeightPosition += charsizepos.Y * EmptyLineScale;

					
					textobjects.Add(textthis);
				}
				else
				{
					if (CurrentStringSizeToUse == 0)
					{
						AllStringCount++;
						textthis = new SEngine.Objects.TextObject();
						textthis.SetText(Credits[i], font);
						textthis.scale = HeadingScale;
						textthis.vLocation = new Vector2(512, CurrentObjectHeightPosition);

						CurrentObjectHeightPosition += ExtraPadWidthInScreenSpace + (charsizepos.Y * HeadingScale);

						textobjects.Add(textthis);
					}
					else
					{
						NormalStringCount++;
						AllStringCount++;
						textthis = new SEngine.Objects.TextObject();
						textthis.SetText(Credits[i], font);
						textthis.scale = NormalTextScale;
						textthis.vLocation = new Vector2(512, CurrentObjectHeightPosition);

						CurrentObjectHeightPosition += ExtraPadWidthInScreenSpace + (charsizepos.Y * NormalTextScale);

						textobjects.Add(textthis);

					}
				}
			}

			// AllStringCount includes blank, heading and normal rows. With height 10 and one row
			// of each style, this gives 20 + 3 × 50 + 40 = 210.
			FullTextHeight = (charsizepos.Y * EmptyLineScale) * EmptyStringCount;
			FullTextHeight += (charsizepos.Y * HeadingScale) * AllStringCount;
			FullTextHeight += (charsizepos.Y * NormalTextScale) * NormalStringCount;
		}

		public void FadeOutForExit()
		{
			FadingOutForExit = true;
			// The same alpha call is used by the end-of-pass logic; with FadingOutForExit set, the
			// text is not faded back in after a reset.
			TotalObjectAlphaAndColour.SetAlpha(true, 0.3f, 1, 0);
		}

		public void UpdateCreditsScroller( Vector2[] MultiTouchTouchLocations ,  float DeltaTime)
		{
			TotalObjectAlphaAndColour.UpdateColours(DeltaTime);

			// 0 == top of screen
			// FullTextHeight = bottom

			if(CurrentDrawPosition < -FullTextHeight + (1 * Sengine.ReferenceScreenRes.Y) )
			{
				// The fade is requested only once per pass, because the target alpha is already 0
				// on later frames.
				if(TotalObjectAlphaAndColour.fTargetAlpha != 0)
				{
					TotalObjectAlphaAndColour.SetAlpha(true, 0.3f, 1, 0);
				}

				// Only when fully transparent does the text jump back to its start offset, so the
				// reset is not seen; it then fades back in unless an exit is underway.
				if(TotalObjectAlphaAndColour.fAlpha == 0)
				{
					CurrentDrawPosition = VerticalStartOffsetFromTopOfScreen;

					if (!FadingOutForExit)
					{
						TotalObjectAlphaAndColour.SetAlpha(true, 0.7f, 0, 1);
					}
				}

				CurrentDrawPosition -= ScrollSpeed * DeltaTime;
				return;
			}

			CurrentDrawPosition -= ScrollSpeed * DeltaTime;
		}

		public void DrawCreditsScroller( SpringFont GameFont , Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch , Vector2 Offset)
		{
			foreach (var i in textobjects)
			{
				// Every row shares the single alpha and colour of TotalObjectAlphaAndColour, and
				// is offset by CurrentDrawPosition plus Offset from its laid-out vLocation.
				i.DrawText(i.stringToDraw , GameFont , new Vector2( 0 , CurrentDrawPosition) + Offset , i.scale , i.vLocation , TotalObjectAlphaAndColour.GetColour() , TotalObjectAlphaAndColour.fAlpha, pointspritebatch , false , false);
			}
		}

	}
}
