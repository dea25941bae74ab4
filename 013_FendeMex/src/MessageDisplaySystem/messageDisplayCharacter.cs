/*
 * Drives a random viking character that walks in from the left and speaks a list of lines one at a
 * time. Each update moves the character, and once it stands on its target it starts speaking.
 * After that, a tap either finishes the current paragraph at once or moves on to the next line.
 * IsComplete turns true once every line has been used, and the message handlers read IsComplete
 * and TextCounter to decide when to act.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Text;
using System;
using System.Collections.Generic;
using FendeMex.Network;
using FendeMex.TownMenu;
using FendeMex.VikingCharacters;

namespace FendeMex.MessageDisplaySystem
{
	class messageDisplayCharacter
	{
		private PixelCharacter.Character character;
		private List<string> Text;
		private bool Speaking;
		public int TextCounter;
		/// <summary>
		/// Set once all lines are spoken and the last paragraph has finished; nothing here sets it
		/// back to false.
		/// </summary>
		public bool IsComplete;

		public messageDisplayCharacter(List<string> TextToSay)
		{
			Text = TextToSay;

			character = GetViking.GetRandomViking(3, true);

			// The character starts 300 units left of its target, and speech begins only when
			// vLocation.X equals TargetLocation.X exactly.
			character.vLocation.X = -700;
			character.TargetLocation.X = -400;
			character.WalkSpeed = 250;
			character.SetTextureToUse(AssetContainer.PeopleSheet);
			TextCounter = 0;
			IsComplete = false;
		}

		public void UpdatemessageDisplayCharacter(float DeltaTime, Player player)
		{
			character.UpdateCharacter(DeltaTime);

			if (!Speaking)
			{
				if (character.vLocation.X == character.TargetLocation.X)
				{
					Speaking = true;
					DoSpeech();
				}
			}

			if (Speaking && !IsComplete)
			{
				// Waits for the last paragraph to finish, so the final line stays on screen until
				// it is fully shown.
				if (character.personalTextBox.textbox.paragraph.ParagraphIsComplete)
				{
					if (TextCounter >= Text.Count)
					{
						IsComplete = true;
					}
				}

				if (player.player.touchinput.MultiTouchTapArray[0].X >= 0)
				{
					if (character.personalTextBox.textbox.paragraph.ParagraphIsComplete)
					{
						DoSpeech();
					}
					else
					{
						// A tap during typing shows the whole paragraph at once instead of
						// skipping to the next line.
						character.personalTextBox.textbox.paragraph.AutoCompleteParagraph();
					}
				}
			}
		}

		private void DoSpeech()
		{
			if (TextCounter < Text.Count)
			{
				// Blank lines show nothing but still use up a tap and advance TextCounter.
				if (string.IsNullOrWhiteSpace(Text[TextCounter]))
				{
					//Dont Speak if Text is Null
				}
				else
				{
					character.SayThis(AssetContainer.RevisedPixelFont, PixelCharacter.Speech.SpeechDirection.right, AssetContainer.TextScaleFour, Text[TextCounter], "XXXXXXXXXXXXXXXXXXXXXXXX", 1f);
				}
				// After the last line has been said, TextCounter equals Text.Count.
				TextCounter++;
			}
			else
			{
				IsComplete = true;
			}
		}

		public void DrawmessageDisplayCharacter(SpriteBatch pointspritebatch)
		{
			character.DrawCharacterWithInternalTexturePointer(pointspritebatch, AssetContainer.PixelFont, Vector2.Zero, true, true);
		}
	}
}
