/*
 * Creates a random viking at X 600, walking to X 200 during Introduction, who speaks queued
 * tutorial text once it stands exactly at its target. SetSpeech only stores the text and sets
 * IsWaitingToSpeak. The update method must run every frame to move the character; on arrival it
 * calls SayThis and clears the flag, and TownTutorialManager checks that flag before acting on
 * taps.
 */
using PixelCharacter;
using PixelCharacter.Speech;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.TownMenu;
using FendeMex.VikingCharacters;



namespace FendeMex.TutorialSystem.TownMenuTutorial
{
	class TutorialGuyManager
	{
		public Character character;

		int State;
		string SayThisNext;
		public bool IsWaitingToSpeak;
		
		public TutorialGuyManager()
		{
			character = GetViking.GetRandomViking(SceneData.PixelScale, true);

			character.vLocation = new Vector2(600, 0);

			character.WalkSpeed = 240;
			if(TownTutorialManager.activetowntutorial == ActiveTownTutorial.Introduction)
			{
				character.TargetLocation.X = 200;
			}
		}

		public void UpdateTutorialGuyManager(float DeltaTime)
		{
			character.UpdateCharacter(DeltaTime);

			if(IsWaitingToSpeak == true)
			{
				if(character.vLocation.X == character.TargetLocation.X)
				{
					IsWaitingToSpeak = false;


					character.SayThis(AssetContainer.RevisedPixelFont, SpeechDirection.Down, AssetContainer.TextBoxTextSize, SayThisNext, "XXXXXXXXXXXXXXXXXXXXXXX", 1);
				}
			}
		}



		public void SetSpeech(TutorialCue cue)
		{
			SayThisNext = cue.Text;
			IsWaitingToSpeak = true;
		}
		public void DrawTutorialGuyManager(SpriteBatch pointspritebatch)
		{
			character.DrawCharacter(pointspritebatch, AssetContainer.PeopleSheet, Vector2.Zero, true, true, false,true);
		}
	}
}
