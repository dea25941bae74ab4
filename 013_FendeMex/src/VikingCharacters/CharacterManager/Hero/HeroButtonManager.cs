using Microsoft.Xna.Framework.Graphics;
using PixelCharacter;
using SEngine;
using FendeMex.TutorialSystem.TownMenuTutorial;
using FendeMex.TownMenu;
using FendeMex.TownMenu.TextBoxBuutons;

namespace FendeMex.VikingCharacters.CharacterManager.Hero
{
	/// <summary>
	/// Sets up the hero's speech-bubble buttons for each town place and blocks them during
	/// tutorials.
	/// </summary>
	class HeroButtonManager
	{
		/// <summary>
		/// Set from elsewhere to rebuild the button for the current place on the next update;
		/// cleared after one use.
		/// </summary>
		internal static bool ForceRaidButton = false;
        public TextBoxButtonManager textboxbuttonmanager;
        public HeroButtonManager()
		{
			textboxbuttonmanager = new TextBoxButtonManager();
		}

		public ButtonType UpdateTextBoxButtonManager(Character character, float DeltaTime, Player player)
        {
            if(ForceRaidButton)
            {
                SetNewPlace(menuStateManager.menustate, character, player, false);
                ForceRaidButton = false;
            }
			return textboxbuttonmanager.UpdateButton(player.player.touchinput, character, (float) DeltaTime);
        }
		public void SetAsNonButton(Character character)
		{
			textboxbuttonmanager.SetAsNonButton(character);
		}
		public void SetNewPlace(MenuState menustate, Character character, Player player, bool SpeechBubbleForAiOnLeft)
		{

			// This state only places the hero; for buttons it acts as the pier.
			if(menustate == MenuState.PierAfterReturnFromBattle_UsedForSettingHeroLocationOnly)
			{
				menustate = MenuState.Pier;
			}


			//FIGURE OUT IF WE NEED TO BLOCK THE HERO AI FROM USING BUTTONS
			CheckButtonBlocks(player);
			textboxbuttonmanager.TapperActive = false;
			bool SetUpForFinger = false;
			// Before any raid the finger pointer shows at every place except the town hub; later
			// it shows only during the boat-shop hint tutorial while on the boat yard.
			if(player.stats.TotalRaidsAttempted == 0)
			{
				SetUpForFinger = true;
			}
			else if(TownTutorialManager.activetowntutorial == ActiveTownTutorial.ShowHintAboveBoatShop)
			{
				// This reads the global menu state, not the menustate argument.
				if(menuStateManager.menustate ==MenuState.BoatYard)
				SetUpForFinger = true;
			}

            if (GameFlags.GetBlockDialogueButtons())
            {
                character.StopTalkingAndCloseTextBox(true);
            }
            else
            {
                switch(menustate)
		        {
			        case MenuState.Pier:
				        //Set Up Hero For Starting a Raid or Returning to Town Hub
				        textboxbuttonmanager.SetUpNewButton(character, ButtonType.Yes, SpeechBubbleForAiOnLeft, SetUpForFinger, true);
				        break;
			        case  MenuState.BoatYard:
				        //Set Up Hero for starting Shopping
				        textboxbuttonmanager.SetUpNewButton(character, ButtonType.Yes, SpeechBubbleForAiOnLeft, SetUpForFinger, true);
				        break;
			        case MenuState.TownHub:
				        //Set Up Hero for Going into Pier
				        textboxbuttonmanager.SetUpNewButton(character, ButtonType.Yes, SpeechBubbleForAiOnLeft, false, true);
				        break;
			        // Other places get a None button with no finger.
			        default:
			        //Not a valid State SO Do Nothing
			        textboxbuttonmanager.SetUpNewButton(character, ButtonType.None, false, false, true);
				        break;
		        }
            }
		}
		public void ExitShop(Character character)
		{
			if(GameFlags.GetBlockDialogueButtons())
            {
                character.StopTalkingAndCloseTextBox(true);
            }
            else
            {
			    // Leaving the shop the button shows without the last flag that SetNewPlace and
			    // EnterShop pass as true.
			    textboxbuttonmanager.SetUpNewButton(character, ButtonType.Yes, false, false, false);
            }
		}

		public void StopTalking(Character character)
		{
            character.StopTalkingAndCloseTextBox(true);
		}
		public void EnterShop(Character character)
		{
            if (GameFlags.GetBlockDialogueButtons())
            {
                character.StopTalkingAndCloseTextBox(true);
            }
            else
            {
                textboxbuttonmanager.SetUpNewButton(character, ButtonType.Done, false, false, true);
            }
		}

		/// <summary>
		/// Sets the global dialogue-block flag. Branches are checked in order and the first match
		/// wins, so the raid-count checks come before the tutorial checks; when nothing matches,
		/// buttons are allowed again.
		/// </summary>
		internal static void CheckButtonBlocks(Player player)
		{
			/*Stop (PLAYER) Heros From Using Buttons If First Run ( BISCUIT / x-mas) And in Pier 
			Stop (PLAYER) Heros From Using Buttons If First Run (BISCUIT / x-mas) And after return from raid (VIKLINGS)
			*/
			
			//HIDE HEROS WALKING (IF FIRST RUN) AND GOING INTO SHOP
			//IF DIGIT AND VIKING DO NOT SHOW HEROS WALKING
			if(player.stats.TotalRaidsAttempted == 0 && !(menuStateManager.menustate == MenuState.Pier))
			{
				GameFlags.SetBlockDialogueButtons(true);
			}
			//DIGIT RETURN FROM BATTLE / IF VIKING SHIP HEROS APPEAR RIGHT AFTER VIKING RETURN FROM RAID
            else if(player.stats.TotalRaidsAttempted == 1 && (menuStateManager.menustate == MenuState.Pier || menuStateManager.menustate == MenuState.ReturnFromRaid) && player.boatdatamanager.playerboatdata[0].SeatsBuilt == 1 )
			{
				GameFlags.SetBlockDialogueButtons(true);
			}
            else if(player.stats.TotalRaidsAttempted <= 1 && menuStateManager.menustate == MenuState.TownHub)
			{
				GameFlags.SetBlockDialogueButtons(true);
			}
			//SHOW HERO WALKING TO SHOP AFTER EQUIPPING HERO FIRST TIME
			else if(player.stats.TotalRaidsAttempted == 2 &&  !player.stats.IsNewTutorialShown(NEWTUTORIALS.Town_EquipFirstWeapon))
			{
				GameFlags.SetBlockDialogueButtons(true);
			}
			//BLOCK BUTTONS WHILE THE SECOND HERO IS COLLECTED BUT NOT YET EQUIPPED
            else if(player.stats.IsNewTutorialShown(NEWTUTORIALS.Town_IntroduceDaldania) &&
			!player.stats.IsNewTutorialShown(NEWTUTORIALS.Town_EquipHeroSewyn) &&
			player.herostatusinfo.herostatuses[1].Getherocollectedstatus() != HeroCollectedState.NeverBeenFound )
			{
				GameFlags.SetBlockDialogueButtons(true);
			}
			//IF TUTORIAL INTRODUCING GUILD FIRST TIME (TOWN MENU)
			else if(TownTutorialManager.activetowntutorial == ActiveTownTutorial.ShowMerchantForFirstTime)
			{
				GameFlags.SetBlockDialogueButtons(true);
			}
			//IF TUTORIAL FOR INSTRUCTING USER TO EQUIP HERO (BISCUIT / SEQYN ) FOR BATTLE AND PRESSING RAID BUTTON
			else if(TownTutorialManager.activetowntutorial == ActiveTownTutorial.EquipHero_Seqyn_SeaBattle)
			{
				GameFlags.SetBlockDialogueButtons(true);
			}
			//IF TUTORIAL FOR INSTRUCTING USER TO TAKE SPOILS AFTER RAID -i.e. COLO POST RAID INTRO
			else if(TownTutorialManager.activetowntutorial == ActiveTownTutorial.IntroduceColoPostRaidForFirstTime)
            {
				GameFlags.SetBlockDialogueButtons(true);
			}
			//IF RATE GAME
			else if(TownTutorialManager.activetowntutorial == ActiveTownTutorial.RateGame)
            {
				GameFlags.SetBlockDialogueButtons(true);
			}
			
			else // OTHERWISE ALLOW BUTTONS
			{
				GameFlags.SetBlockDialogueButtons(false);
			}
		}
		
		
		//NON UPDATing DRAw OPERATIONS (TO BE CALLED FROM HERO SPEECH UPDATE 
		public void DrawTextButtonManagerExtras(SpriteBatch pointspritebatch)
		{
			//ASSUMES POINTSPRITEBATCH HAS ALREADY BEGUN.
			textboxbuttonmanager.DrawButtonEtras(pointspritebatch);
		}
    }
}
