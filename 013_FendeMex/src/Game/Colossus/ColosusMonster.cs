/*
 * Places a guardian monster beside a town on the route and runs its short scene: the camera's
 * scroll brings it on screen, and it eases boat movement to a stop through the static multiplier
 * in ColosusManager. It also hides that manager's UI and shows a speech bubble that the player
 * taps through. In the intro variant, a finished bubble is swapped for a fixed hint telling the
 * player to attack the town. In the defeat variant, a tap on a finished bubble starts a
 * SinkingController that shakes the sprite and crops it away. Once the sprite is gone, movement
 * ramps back up, Update returns true and the player's progress records the guardian as complete.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SEngine;
using PixelCharacter;
using PixelCharacter.Speech;

namespace FendeMex.Game.Colossus
{
	//THis is a colossal monster - like something from shadow of the colossus - comes with subtitles!



	class ColosusMonster : AnimatedGameObject
	{

		static float StoppingPos = 850;

		/// <summary>
		/// Source region of the animation frames, handed to SetUpAnimation with four frames.
		/// </summary>
		static internal Rectangle GuardianRect = new Rectangle(308, 643, 136, 172);
		Vector2 vScale;

		PixelCharacter.Speech.TextBoxWithAnchor personalTextBox;
		bool ShowTextNow;
		Vector2 TextBoxLocation;



		bool AccelerationActive = false;



		/// <summary>
		/// Chosen once in the constructor and never changed; it picks the text, the tap handling
		/// and whether the monster can sink.
		/// </summary>
		bool IsDefeatedMonster; //otherwise, he is the normal intro!

		//timers for InGame2D Effects
		float CSTimer;//CS meaning ColossalStructure




		SinkingController singkingcontroller;
		bool IsSinking;
		/// <summary>
		/// Filled by the SinkingController each frame while sinking and added to the draw position,
		/// so the sprite shakes.
		/// </summary>
		Vector2 ShakerOffset;


		FendeMex.Game.World.Data.TownName Townname;
		int Wave;
		

		bool ShowingTapHint = false;


		public ColosusMonster(FendeMex.Game.World.Data.TownName _townname, int _Wave, int RewardIndex, bool ISForColosusDefeeat = false)
		{
			bActive = true;

			Wave = _Wave;
			Townname = _townname;

			IsSinking = false;

			IsDefeatedMonster = ISForColosusDefeeat;

				SetDrawOriginToCentre();

				vScale = new Vector2(400, 600);



				// Sits 80 units below the boat line and 650 past the town's world X, so it appears
				// just after the town as the camera scrolls right.
				vLocation = new Vector2(0, GameBoat.inGameBoatPositionController.boatY + 80);


				vLocation.X = FendeMex.Game.World.Data.WorldLayoutData.GetTownLocation((int)_townname);
				vLocation.X += 650;


			// The reward index only picks the text; an index with no entry in ColosusText gives a
			// single space.
			string T = ColosusText.GetColosusText(RewardIndex, ISForColosusDefeeat);



			ShowingTapHint = false;
			personalTextBox = new TextBoxWithAnchor(AssetContainer.RevisedPixelFont, Vector2.Zero, T, true, "XXXXXXXXXXXXXXXXX",
				false, AssetContainer.TextBoxTextSize, false, 1);
			personalTextBox.SetSpeechBubbleDefaultParams(SpeechDirection.DownLeft, true, 4.0f);
			ShowTextNow = false;

			scale = 3.0f;


			this.SetUpAnimation(GuardianRect, 4, false, 0.2f, 0.2f, Game1.Rnd, false, 0);

			// Set after SetUpAnimation so the origin is the sprite's bottom edge and vLocation
			// marks its base; the sinking code relies on this.
			DrawOrigin.Y = DrawRect.Height;
		
		}



		/// <summary>
		/// Deactivates the bubble immediately instead of waiting for the text to play out.
		/// </summary>
		public void StopTalking()//instant kill!
		{
			if (personalTextBox != null)
			{
				personalTextBox.textbox.DeactivateBox();
			}
		}


		/// <summary>
		/// Returns true only on the frame the movement multiplier climbs back to 1 after sinking.
		/// AccelerationActive is set only when sinking ends, and only defeat monsters sink, so an
		/// intro monster never returns true from here.
		/// </summary>
		public bool UpdateColosusMonster(float DeltaTime, Player player)
		{

			//return bool - if we have been depoeleted to the point where guardian is FULLY deposited!

			bool HasBeenDepoeleted = false;



			if (bActive)
			{
				this.UpdateAnimation(DeltaTime);


				//2D update!


				float LocationBecomingOnScreen = RenderMath.TranslateWorldSpaceToScreenSpace(this.vLocation).X;

				if (LocationBecomingOnScreen < 1024)
				{
					// This local is the stop point actually used below. The multiplier falls
					// linearly from 1 at X 1024 to 0 at X 755; for example, X 889.5 gives 1 -
					// 134.5 / 269 = 0.5.
					float StoppingPos = 755;

					if (AccelerationActive == false)
					{
						//need to make sure the UI is hidden at the precise point before we touch it!!

						if (LocationBecomingOnScreen < StoppingPos + 50)
						{
							ColosusManager.ColosusHidingUI = true;
							ShowTextNow = true;

						}


						if (LocationBecomingOnScreen > StoppingPos)
						{
							ColosusManager.ColosusBlockingMovementMultiplierier = 1.0f - ((1024 - LocationBecomingOnScreen) / (1024 - StoppingPos));
						}
						else
						{
							ColosusManager.ColosusBlockingMovementMultiplierier = 0;
						}
					}
					else
					{
						// After sinking, movement is restored by adding DeltaTime each frame, so
						// going from 0 to 1 takes about one second; the clamp then ends the scene.
						if (ColosusManager.ColosusBlockingMovementMultiplierier < 1.0f)
						{
							ColosusManager.ColosusBlockingMovementMultiplierier += DeltaTime;
						}

						if (ColosusManager.ColosusBlockingMovementMultiplierier >= 1.0f)
						{
							ColosusManager.ColosusBlockingMovementMultiplierier = 1.0f;
							HasBeenDepoeleted = true; //yaya true!

						}
					}

					
				}


				if (ShowTextNow == true)
				{

					personalTextBox.UpdateTextBoxWithAnchor(DeltaTime);
					// The bubble is shifted left by its own top-right offset and raised by 500, so
					// its tail points down-left toward the monster.
					TextBoxLocation = RenderMath.TranslateWorldSpaceToScreenSpace(vLocation);
					TextBoxLocation.X -= personalTextBox.GetTopRightLocationOfSpeechBubble().X;

					TextBoxLocation.Y -= 500;
				}


				if (IsDefeatedMonster == false && ShowTextNow == true)
				{


					// A non-negative X in the first tap slot is treated as a tap this frame.
					if (player.player.touchinput.MultiTouchTapArray[0].X >= 0)
					{

						// The first tap completes the scrolling text. A tap on complete text
						// replaces the box with the hint once; ShowingTapHint blocks further
						// swaps.
						if (personalTextBox.textbox.paragraph.ParagraphIsComplete == true)
						{
							if (ShowingTapHint == false)
							{
								FendeMex.Game.TownAttackIcon.TownAttackIcon_O.ForceShowTapDueToCollosus = true;


								ShowingTapHint = true;
								personalTextBox = new TextBoxWithAnchor(AssetContainer.RevisedPixelFont, Vector2.Zero, "SELECT THE TOWN AND ATTACK IT! IT IS YOUR ONLY OPTION FOR NOW!!", true, "XXXXXXXXXXXXXXXXX",
									false, AssetContainer.TextBoxTextSize, false, 1);
								personalTextBox.SetSpeechBubbleDefaultParams(SpeechDirection.DownLeft, true, 4.0f);
							}
						}
						else
						{
							personalTextBox.textbox.AutoCompleteParagraph();
						}
					}
				}



				if(IsDefeatedMonster == true)
				{
					if (ShowTextNow == true)
					{
					CSTimer += DeltaTime;

					if (player.player.touchinput.MultiTouchTapArray[0].X >= 0)
					{
						// Tapping a finished bubble starts sinking only once; later taps do
						// nothing because IsSinking is already set.
						if (DrawRect.Height != 0)
						{
							if (IsSinking == false)
							{
							if (personalTextBox.textbox.paragraph.ParagraphIsComplete == false)
							{
								personalTextBox.textbox.paragraph.AutoCompleteParagraph();
							}
							else
							{

								IsSinking = true;
								FendeMex.Audio.SoundEffectsManager.PlaySpecificSound(FendeMex.Audio.SoundEffectType.FirreForForge);


								singkingcontroller = new SinkingController(this);
							}
						}
						}


					}
					}

					//need to see if the player taps the text in order to watch it sinks
				

					if(IsSinking == true)
					{
						singkingcontroller.UpdateSinkingController(DeltaTime, ref ShakerOffset);
						// Shrinking the source height drops the sprite's bottom rows, and
						// resetting the origin keeps the cut edge on vLocation, so it looks like
						// it sinks below the waterline.
						this.DrawRect.Height = (int)singkingcontroller.SinkHeight;
						this.DrawOrigin.Y = DrawRect.Height;

						if (this.DrawRect.Height == 0)
						{
							AccelerationActive = true; //now zip away to the right really fast!
						}
					}
				}



				if(HasBeenDepoeleted == true)
				{
					if(IsSinking == true)
					{
					//inform the progress that the guardian is done
					player.trophy_andworldprogress.SetGuardianCompleteAfterCutSCene(Townname, Wave, player.stats);
					}
				}
			}

			return HasBeenDepoeleted;
		}


		public void DrawColosusMonster(SpriteBatch pointspritebatch)
		{
			if (bActive)
			{

				// ShakerOffset stays zero until sinking starts, so the sprite only shakes then.
				WorldOffsetDraw(pointspritebatch, AssetContainer.CreepSheet, vLocation + ShakerOffset,
				 scale, 0);

				// While sinking, the splash water is drawn in place of the bubble, at the unshaken
				// location.
				if (IsSinking == false)
				{

					if (ShowTextNow == true)
					{
						personalTextBox.DrawTextBoxWithAnchor(AssetContainer.RevisedPixelFont, AssetContainer.SpriteSheet2, pointspritebatch, TextBoxLocation, true);
					}
				}
				else
				{
					if(singkingcontroller != null)
					{
						singkingcontroller.DrawSinkingController(pointspritebatch, vLocation);
					}
				}

			}
		}






	}
}
