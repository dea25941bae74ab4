/*
 * Runs the town tutorial step held in the static activetowntutorial, which TownMenuTutorialChecker
 * sets. Building a manager sets up the tutorial character, cue sheet and ExtraRenderableStuff for
 * that step, and each frame the update and draw methods act on whichever step is current. Taps
 * move through the cues via SetShot. DeactivateTutorial undoes each step's blocks and returns the
 * step to None, except for ShowHintAboveBoatShop, which hands over to
 * SwipeBackToPierAfterBuyingBoat.
 */
using FendeMex.VikingCharacters.VillagePeople;
using FendeMex.VikingCharacters.VillagePeople.PierGuy;
using FendeMex.TownMenu.ShortCuts;
using FendeMex.TownMenu;
using FendeMex.TownMenu.QuickLinkMenu;

using SEngine.Input;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.TutorialSystem.TownMenuTutorial
{
	class TownTutorialManager
	{
		internal static ActiveTownTutorial activetowntutorial = ActiveTownTutorial.None;
		internal static bool MerchantTutorialFlag = false;
		/// <summary>
		/// Set when the boat shop step hands over and while the boat yard overlay is open. The
		/// first frame without the overlay rebuilds ExtraRenderableStuff, so its swiper is placed
		/// for the current step.
		/// </summary>
		internal static bool ExtraRenderablesFlag = false;

		TutorialGuyManager tutorialguy;
		int ThisSHot;
		TutorialCue[] CueSheet;
		ExtraRenderableStuff extrarenderables;
		bool ContinueToDrawThis;
		bool ContinueToUpdateThis;
		bool BlockInput;

		public TownTutorialManager()
		{
			if(activetowntutorial != ActiveTownTutorial.None)
			{
				if(activetowntutorial == ActiveTownTutorial.CancelTutorial)
				{
					ContinueToUpdateThis = false;
					ContinueToDrawThis = false;
					activetowntutorial = ActiveTownTutorial.None;
				}
				else if(activetowntutorial == ActiveTownTutorial.ShowHintAboveBoatShop)
				{
					extrarenderables = new ExtraRenderableStuff();
				}
				else if(activetowntutorial == ActiveTownTutorial.ShowMerchantForFirstTime)
				{
					extrarenderables = new ExtraRenderableStuff();
					ExtraRenderableStuff.BlockUpdateOnSwiper = true;
				}
				else
				{
					// For steps with no cues, SetShot below clears both continue flags and sets
					// the step to None straight away, so the dialogue-button block is skipped. For
					// Introduction, it sets the first cue and the step stays active.
					tutorialguy = new TutorialGuyManager();
					ContinueToUpdateThis = true;
					ContinueToDrawThis = true;
					

					CueSheet = TownMenuTutorialData.GetTutorialText(activetowntutorial);
					ThisSHot = 0;
					SetShot();

					BlockInput = true;
					if(activetowntutorial != ActiveTownTutorial.None)
					{
						GameFlags.SetBlockDialogueButtons(true);
					}
					extrarenderables = new ExtraRenderableStuff();
				}

			}
		}



		/// <summary>
		/// player may be null only for steps whose branch does not use it; ShowHintAboveBoatShop,
		/// GoToFirstLandBattle and ShowDaldania need it.
		/// </summary>
		internal static void DeactivateTutorial(Player player = null)
		{
			// Lets the step set by the hand-over survive the final reset to None.
			bool FeedthroughFlag = false;

			if(activetowntutorial == ActiveTownTutorial.EquipWeapon)
			{
				PierGuy.StopTalkingNow = false;
				QuickLinkPlusButton.BlockQuickLinks = false;
				ShortCutmanager.EndedTutorial();
			}
			else if(activetowntutorial == ActiveTownTutorial.ShowHintAboveBoatShop)
			{
				player.annalyicsSaveFlags.TappedBuyBoatSeat();
				activetowntutorial = ActiveTownTutorial.SwipeBackToPierAfterBuyingBoat;
				ExtraRenderablesFlag = true;
				FeedthroughFlag = true;
			}

			// The second chain runs after the first. SwipeBackToPierAfterBuyingBoat, which the
			// first chain can set, matches only the empty branch.
			if(activetowntutorial == ActiveTownTutorial.EquipHero_Seqyn_SeaBattle)
			{
				GameFlags.SetBlockDialogueButtons(false);
				PierGuy.StopTalkingNow = false;
				QuickLinkPlusButton.BlockQuickLinks = false;
				ShortCutmanager.EndedTutorial();
			}
			else if(activetowntutorial == ActiveTownTutorial.GoToFirstLandBattle)
			{
				player.stats.SetNewTutorialsShown(NEWTUTORIALS.Town_IntroducedFirstLandBattle);
			}
			else if(activetowntutorial == ActiveTownTutorial.ShowMerchantForFirstTime)
			{
				QuickLinkPlusButton.BlockQuickLinks = false;
				ShortCutmanager.EndedTutorial();
			}
			else if(activetowntutorial == ActiveTownTutorial.ShowDaldania)
			{
				player.stats.SetNewTutorialsShown(NEWTUTORIALS.Town_IntroduceDaldania);
				QuickLinkPlusButton.BlockQuickLinks = false;
				ShortCutmanager.EndedTutorial();
			}
			else if(activetowntutorial == ActiveTownTutorial.IntroduceColoPostRaidForFirstTime)
			{
				GameFlags.SetBlockDialogueButtons(false);
				ExtraRenderableStuff.BlockUpdateOnSwiper = false;
			}
			else if(activetowntutorial == ActiveTownTutorial.SwipeBackToPierAfterBuyingBoat)
			{

			}
			else if(activetowntutorial == ActiveTownTutorial.RateGame)
			{
				GameFlags.SetBlockDialogueButtons(false);
				QuickLinkPlusButton.BlockQuickLinks = false;
				MenuPositionHandler.BlockMenuDrag = false;
				VikingCharacters.CharacterManager.Hero.HeroButtonManager.ForceRaidButton = true;
			}
			




			if(FeedthroughFlag == false)
			{
				activetowntutorial = ActiveTownTutorial.None;
			}

		}


		/// <summary>
		/// Moves to the next cue. When the cues run out, Introduction keeps updating and drawing
		/// with input unblocked, other steps stop both, and the step becomes None either way.
		/// Introduction traced: the constructor sets cue 0 and the counter becomes 1; a tap sets
		/// cue 1 and the counter becomes 2, which turns on the swiper; the next tap reaches the
		/// end.
		/// </summary>
		void SetShot()
		{
			if(ThisSHot >= CueSheet.Length)
			{
				if(activetowntutorial == ActiveTownTutorial.Introduction)
				{
					ContinueToUpdateThis = true;
					BlockInput = false;
					ContinueToDrawThis = true;

				}
				else
				{
					ContinueToUpdateThis = false;
					ContinueToDrawThis = false;
				}
				activetowntutorial = ActiveTownTutorial.None;
			}
			else
			{
				if (CueSheet[ThisSHot].vikingvillageperson == VillagePeoplePerson.TutorialGuy)
				{
					// The counter is raised before NewShot, so NewShot gets the 1-based number of
					// the cue just set.
					tutorialguy.SetSpeech(CueSheet[ThisSHot]);
					ThisSHot++;
					if (extrarenderables != null)
					{
						extrarenderables.NewShot(ThisSHot);
					}
				}
			}
		}

		public void UpdateTownTutorialManager(float DeltaTime,TouchInput touchinput, Player player)
		{
			if(activetowntutorial == ActiveTownTutorial.ShowHintAboveBoatShop)
			{
				extrarenderables.UpdateExtraRenderableStuff(DeltaTime, player);
			}
			else if(activetowntutorial == ActiveTownTutorial.SwipeBackToPierAfterBuyingBoat)
			{
				if(TownMenu.BoatYard.BoatYardManager.OverlayIsActive == true)
				{
					ExtraRenderablesFlag = true;	
				}
				else
				{
					if(ExtraRenderablesFlag == true)
					{
						extrarenderables = new ExtraRenderableStuff();
						ExtraRenderablesFlag = false;
					}
				}	
				


				extrarenderables.UpdateExtraRenderableStuff(DeltaTime, player);
			}
			else if(activetowntutorial == ActiveTownTutorial.EquipHero_Seqyn_SeaBattle)
			{
				UpdateEquipHero();
			}
			else if(TownTutorialManager.activetowntutorial == ActiveTownTutorial.ShowMerchantForFirstTime)
			{
				extrarenderables.UpdateExtraRenderableStuff(DeltaTime, player);

				if(menuStateManager.menustate == MenuState.Pier)
				{
					ExtraRenderableStuff.BlockUpdateOnSwiper = false;
				}

			}
			else if(TownTutorialManager.activetowntutorial == ActiveTownTutorial.IntroduceColoPostRaidForFirstTime)
			{
				// Any released tap on the pier ends the Colo step; that branch of
				// DeactivateTutorial does not use the player.
				if(menuStateManager.menustate == MenuState.Pier)
				{
					if(touchinput.ReleaseTapArray[0].X >= 0)
					{
						DeactivateTutorial();
					}
				}
			}

			if(ContinueToUpdateThis == true)
			{
				extrarenderables.UpdateExtraRenderableStuff(DeltaTime, player);


				// Taps are ignored while the character is still walking to its mark. A finished
				// paragraph moves to the next cue; an unfinished one is pushed along through
				// UpdateLineMaker. After the step becomes None, taps no longer call SetShot.
				if(touchinput.MultiTouchTapArray[0].X >= 0)
				{
					if(CueSheet[ThisSHot -1].vikingvillageperson == VillagePeoplePerson.TutorialGuy)
					{
						if(tutorialguy.IsWaitingToSpeak == false)
						{
							if(tutorialguy.character.personalTextBox.textbox.paragraph.ParagraphIsComplete)
							{
								if(activetowntutorial != ActiveTownTutorial.None)
								{
									SetShot();
								}
							}
							else
							{
								tutorialguy.character.personalTextBox.textbox.paragraph.linemaker.UpdateLineMaker(100);
							}
						}
					}
				}



				tutorialguy.UpdateTutorialGuyManager(DeltaTime);


			}
		}


		void UpdateEquipHero()
		{
			if(menuStateManager.menustate == MenuState.Pier)
			{
				if(ShortCutmanager.ShortCutsActive == false)
				{
					ShortCutmanager.NewHero = true;
					ShortCutmanager.TryToActivateShortcuts = true;
				}
			}
		}

		public void DrawTownTutorialManager(SpriteBatch pointspritebatch)
		{
			if (ContinueToDrawThis == true)
			{
					tutorialguy.DrawTutorialGuyManager(pointspritebatch);
					extrarenderables.DrawExtraRenderableStuff(pointspritebatch);
			}
			// These steps draw their extras regardless of ContinueToDrawThis, which the
			// constructor leaves false for them.
			if(activetowntutorial == ActiveTownTutorial.ShowHintAboveBoatShop || activetowntutorial == ActiveTownTutorial.SwipeBackToPierAfterBuyingBoat)
			{
 
									extrarenderables.DrawExtraRenderableStuff(pointspritebatch);
			}
			else if(TownTutorialManager.activetowntutorial == ActiveTownTutorial.ShowMerchantForFirstTime)
			{
				extrarenderables.DrawExtraRenderableStuff(pointspritebatch);
			}

		}

	}
}
