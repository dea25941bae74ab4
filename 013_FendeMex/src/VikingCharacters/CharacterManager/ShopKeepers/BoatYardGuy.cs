/*
 * Builds and runs the boat yard keeper as an on-screen character who greets the player. The
 * constructor picks the open or closed intro, places the keeper near the boat yard's screen origin
 * and sets its speech side and resting spot from where the player arrived. It then starts the
 * keeper away from that spot by a random offset. Later calls replace or close its speech bubble
 * for hints and for entering and leaving the shop, and each frame the owner calls
 * UpdateBoatYardGuy and DrawBoatYardGuy, which pass through to the Character.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelCharacter;
using PixelCharacter.Speech;
using SEngine;
using FendeMex.TownMenu;
using FendeMex.TownMenu.World;
using FendeMex.VikingCharacters.CharacterManager.ShopKeepers.BoatYard;
using FendeMex.VikingCharacters.VillagePeople;

namespace FendeMex.VikingCharacters.CharacterManager.ShopKeepers
{
    class BoatYardGuy
    {
		public Character BoatYardmanz;
		
		/// <summary>
		/// Side for the intro bubble, reused by ExitShop so the second greeting opens on the same
		/// side as the first.
		/// </summary>
		SpeechDirection speechdirection;


        public BoatYardGuy(bool BoatYardIsOpen, Player player)
        {
			BoatYardmanz = new Character(VillagePeopleData.GetVillagePeopleRectum(VillagePeoplePerson.BoatYardGuy_M), Game1.Rnd, SceneData.PixelScale, 150f, 3f, false, 4, 0.08f);
			BoatYardmanz.WillWorldOffsetDraw = true;
			
			// The open-shop intro is always generated, advancing its randomizer, even when the
			// closed text then replaces it.
			string BoatYardIntro = BoatYardGuyIntroText.GetMainIntroText(player);
			if(!BoatYardIsOpen)
			{
				BoatYardIntro =  BoatYardGuyIntroText.GetClosedShopText();
			}
			BoatYardmanz.vLocation = ScreenOriginData.GetScreenOriginForThisScreenType(MenuState.BoatYard);

			speechdirection = SpeechDirection.Right;
			int acharacteroffset = Game1.Rnd.Next(-100,-50);

			
			//SetSpeechPointForArsHasWalkedToTheEdgeOfTheScreen
			#region SPECIAL_HANDLING_FOR_ARSWALK_AS_WE_NEED_TO_KNOW_WHERE_HE_IS
			if(MenuPositionHandler.UseSHortCutPositionToSetUpHeroPositions )
			{
				// When the shortcut position lies left of the keeper, the arrival is treated as
				// coming from the campfire and the shortcut flag is cleared; both are static, so
				// other readers see the change too.
				if(MenuPositionHandler.LastMenuPosition_WhenShortCutSelected < BoatYardmanz.vLocation.X)
				{
					//THIS WAS BROKEN IF POSITION OF HERO IS ARS (OR DIGIT PERSON OUTSIDE SCREEN) and then heros do not walk on the ship correctly, so am hacking it here cos i have no more time
					WorldCharacterManager.previousLocation = MenuState.CampFire;
					MenuPositionHandler.UseSHortCutPositionToSetUpHeroPositions = false;
				}
			}
			#endregion
			
			
			// Arrival from the campfire turns the bubble left, makes the start offset positive and
			// moves the resting spot 60 left. Any other arrival moves the resting spot 40 left and
			// keeps the negative offset.
			if(WorldCharacterManager.previousLocation == MenuState.CampFire)
			{
				speechdirection =SpeechDirection.Left;
				acharacteroffset = Game1.Rnd.Next(51, 100);
				BoatYardmanz.vLocation.X -= 60;
			}

			else
			{
				BoatYardmanz.vLocation.X -=40;
			}

			BoatYardmanz.SayThis(AssetContainer.RevisedPixelFont, speechdirection, AssetContainer.TextBoxTextSize, BoatYardIntro, "XXXXXXXXXXXXXXXXXXX");

			BoatYardmanz.personalTextBox.textbox.paragraph.textframe.SetAlpha(false, 0f, VillagePeopleData.TextBoxAlpha, VillagePeopleData.TextBoxAlpha);
			BoatYardmanz.personalTextBox.textbox.paragraph.textframe.SetAlpha(false, 0f, VillagePeopleData.TextBoxAlpha, VillagePeopleData.TextBoxAlpha);
			
			
			// TargetLocation is captured before the offset is added, so the keeper starts away
			// from its resting spot. Example: with origin X 1000, a campfire arrival with offset
			// 75 gives target 940 and start 1015, and any other arrival with offset -80 gives
			// target 960 and start 880.
			BoatYardmanz.vLocation.Y = 0f;
			BoatYardmanz.TargetLocation = BoatYardmanz.vLocation ;
			BoatYardmanz.vLocation.X += acharacteroffset;
		
		}
		/// <summary>
		/// Passes Index and ThisWasLastEntry by reference so GetHintText advances the caller's own
		/// counter and flag; the hint bubble always opens to the left.
		/// </summary>
		public void DoHeroHintnextLine(ref int Index, ref bool ThisWasLastEntry, Player player)
		{
			string InstructionText = " ";
			InstructionText = BoatYardGuyContextText.GetHintText(ref Index, player, ref ThisWasLastEntry);
			
			BoatYardmanz.SayThis(AssetContainer.RevisedPixelFont, SpeechDirection.Left, AssetContainer.TextBoxTextSize, InstructionText, "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX");
		}
		
		public void KillSpeech()
		{
			BoatYardmanz.StopTalkingAndCloseTextBox(true);
		}
		/// <summary>
		/// Greets again with a newly drawn intro, on the side chosen at construction.
		/// </summary>
		public void ExitShop(Player player)
		{
			BoatYardmanz.SayThis(AssetContainer.RevisedPixelFont, speechdirection, AssetContainer.TextBoxTextSize, BoatYardGuyIntroText.GetMainIntroText(player), "XXXXXXXXXXXXXXXXXXX");
		}
		public void ActivateRoomView()
		{
			BoatYardmanz.StopTalkingAndCloseTextBox(true);
		}
		
		public void UpdateBoatYardGuy(float DeltaTime)
        {
			BoatYardmanz.UpdateCharacter(DeltaTime);
        }
		public void DrawBoatYardGuy(SpriteBatch pointspritebatch)
		{
			BoatYardmanz.DrawCharacter(pointspritebatch, AssetContainer.PeopleSheet, Vector2.Zero  , true, true);
					
		}
	}
}
