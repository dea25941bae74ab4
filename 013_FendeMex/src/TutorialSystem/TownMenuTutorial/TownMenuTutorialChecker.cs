/*
 * Decides which town tutorial step to start, or which one-time reminder to queue, from the
 * player's stats, inventory and hero progress. The checks write their choice into the static
 * TownTutorialManager.activetowntutorial, which the next TownTutorialManager reads. They also set
 * quick-link, dialogue-button and menu-drag blocks, and DeactivateTutorial clears some of them
 * when the step ends. Progress is kept in TutorialProgress and NEWTUTORIALS flags so finished
 * steps are not offered again, while the pop-up reminders use livestats flags.
 */
using System.Collections.Generic;
using FendeMex.Boats;
using FendeMex.TownMenu;
using FendeMex.TownMenu.ShortCuts;
using FendeMex.VikingCharacters.VillagePeople;
using FendeMex.Annalytics.gpgs;
using FendeMex.Network.Messages.MessageTypes;
using SEngine.Localization;
using FendeMex.TownMenu.BoatYard;
using FendeMex.Economy;
using FendeMex.LootUsage;
using FendeMex.TownMenu.QuickLinkMenu;
using FendeMex.Game;

namespace FendeMex.TutorialSystem.TownMenuTutorial
{
	class TownMenuTutorialChecker
	{
		/// <summary>
		/// Set when the EquipWeapon step starts; no method here resets it.
		/// </summary>
		internal static bool WeaponEquipTutorialJustDone = false;

		public TownMenuTutorialChecker()
		{

		}



		/// <summary>
		/// Returns true only when a step was started by this call. The step comes from
		/// TutorialProgress: at 0 it is Introduction, started at the campfire. At 1 it is
		/// CancelTutorial, once the menu is away from the campfire. At 2 or more it is
		/// ShowHintAboveBoatShop, when no seat has been bought and at least one raid was attempted.
		/// </summary>
		internal static bool CheckForTutorial(MenuState menustate, Player player)
		{
			bool InATutorial = false;

			// Sets up the state a finished intro would leave: at least one seat on the most recent
			// boat and a raid count of at least 2. It never starts a step and returns false.
			if(FlagSettings.SkipTutorial)
			{
				PlayerBoatData data = player.GetMostRecentlySelectedBoatData();

				if(data.SeatsBuilt < 1)
				{
					TryToBuySeat.TryToBuySeatNow(player, BoatType.BasicStartingBoat);
				}

				if(player.stats.TotalRaidsAttempted < 2)
				{
					player.stats.TotalRaidsAttempted = 2;
				}

				return InATutorial;
			}


			if(player.stats.TutorialProgress == 0)
			{
				if(menuStateManager.menustate == MenuState.CampFire)
				{
					TownTutorialManager.activetowntutorial = ActiveTownTutorial.Introduction;
					ShortCutmanager.StartedTutorial();
					InATutorial = true;
					player.stats.TutorialProgress++;
				}
			}
			else if(player.stats.TutorialProgress == 1)
			{
				if(menuStateManager.menustate != MenuState.CampFire)
				{
					// With CancelTutorial, the next TownTutorialManager constructor resets the
					// step to None without showing anything, so leaving the campfire ends the
					// intro.
					TownTutorialManager.activetowntutorial = ActiveTownTutorial.CancelTutorial;
					player.annalyicsSaveFlags.SwipedToPier();
					InATutorial = true;
					player.stats.TutorialProgress++;
					ShortCutmanager.StartedTutorial();
				}
			}
			else if(player.stats.TutorialProgress >= 2)
			{
				if(player.stats.TotalSeatsPurchased ==0)
				{
					if(player.stats.TotalRaidsAttempted > 0)
					{
						ShortCutmanager.StartedTutorial();
						TownTutorialManager.activetowntutorial = ActiveTownTutorial.ShowHintAboveBoatShop;
						InATutorial = true;
						// Progress goes up by one each time this branch runs and is capped at 3.
						// For example, 2 becomes 3, and 3 becomes 4 and is clamped back to 3. This
						// branch can run again on later calls while no seat has been bought.
						player.stats.TutorialProgress++;

						if(player.stats.TutorialProgress > 3)
						{
							player.stats.TutorialProgress = 3;
						}
					}
				}
			}

			return InATutorial;
		}


		/// <summary>
		/// First marks both hero-related flags as shown if Sweyn has ever been found. Then at most
		/// one of the following runs, in this order: the weapon, first land battle, merchant and
		/// Colo checks.
		/// </summary>
		internal static void CheckTutorialBeforeSpawningPierGuyText(Player player)
		{
			//Has already got Hero Sewyn
			if (player.stats.IsNewTutorialShown(NEWTUTORIALS.Town_IntroducedFirstLandBattle) == false || player.stats.IsNewTutorialShown(NEWTUTORIALS.Town_EquipHeroSewyn) == false)
			{
				if(player.herostatusinfo.herostatuses[(int)HeroInfo.HEROTYPE.SweynForkbeard].Getherocollectedstatus() != HeroCollectedState.NeverBeenFound)
				{
					player.stats.SetNewTutorialsShown(NEWTUTORIALS.Town_EquipHeroSewyn);
					player.stats.SetNewTutorialsShown(NEWTUTORIALS.Town_IntroducedFirstLandBattle);
				}
			}

			if((player.stats.IsNewTutorialShown(NEWTUTORIALS.Town_IntroducedFirstLandBattle) == false || player.stats.IsNewTutorialShown(NEWTUTORIALS.Town_EquipHeroSewyn) == false) && player.herostatusinfo.herostatuses[(int)HeroInfo.HEROTYPE.SweynForkbeard].Getherocollectedstatus() != HeroCollectedState.NeverBeenFound)
			{
				player.stats.SetNewTutorialsShown(NEWTUTORIALS.Town_EquipHeroSewyn);
				player.stats.SetNewTutorialsShown(NEWTUTORIALS.Town_IntroducedFirstLandBattle);
			}


			//Find a weapon
			if(player.stats.IsNewTutorialShown(NEWTUTORIALS.Town_EquipFirstWeapon) == false)
			{
				// Counts as having a reserve weapon if any earned-but-not-transferred entry is
				// above -1, or, failing that, if any inventory status holds at least one weapon in
				// reserve.
				bool HasWeaponsInReserve = false;
				if (player.inventory.weaponsInventory.WeaponsEarned_ButNotTransferred != null)
				{
					for (int i = 0; i < player.inventory.weaponsInventory.WeaponsEarned_ButNotTransferred.Count; i++)
					{
						if (player.inventory.weaponsInventory.WeaponsEarned_ButNotTransferred[i] > -1)
						{
							HasWeaponsInReserve = true;
						}
					}
				}
				if(HasWeaponsInReserve == false)
				{
					for(int i = 0; i < player.inventory.weaponsInventory.WeaponInventoryStatus.Length; i++)
					{
						if(player.inventory.weaponsInventory.WeaponInventoryStatus[i].NumberHeldInReserve > 0)
						{
							HasWeaponsInReserve = true;
						}
					}
				}

				// If any equipped slot has X above -1, a weapon is already equipped, so the step
				// is marked as shown and not started, whatever was found in reserve.
				for(int i =0; i < player.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes.Count; i++)
				{
					if(player.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[i].X > -1)
					{
						HasWeaponsInReserve = false;
						player.stats.SetNewTutorialsShown(NEWTUTORIALS.Town_EquipFirstWeapon);
					}
				}

				// Starts EquipWeapon. It blocks quick links and dialogue buttons and asks the
				// shortcut manager to activate; DeactivateTutorial lifts the quick-link block
				// later.
				if(HasWeaponsInReserve == true)
				{
					ShortCutmanager.NewWeapon = true;
					TownTutorialManager.activetowntutorial = ActiveTownTutorial.EquipWeapon;
					QuickLinkPlusButton.BlockQuickLinks = true;
					GameFlags.SetBlockDialogueButtons(true);
					ShortCutmanager.TryToActivateShortcuts = true;
					WeaponEquipTutorialJustDone = true;
				}
			}
			else if(player.stats.IsNewTutorialShown(NEWTUTORIALS.Town_IntroducedFirstLandBattle) == false && player.trophy_andworldprogress.IsLandBattleAvailableInFirstFiveStates())
			{
				ShortCutmanager.StartedTutorial();
				TownTutorialManager.activetowntutorial = ActiveTownTutorial.GoToFirstLandBattle;
			}
			else if(player.stats.IsNewTutorialShown(NEWTUTORIALS.Town_ShownMerchentGuy) == false && player.stats.TotalRaidsAttempted > 3)
			{
				// Needs more than 3 raids. With more than 20, the merchant flag is only marked as
				// shown. With 4 to 20, the ShowMerchantForFirstTime step starts.
				if(player.stats.TotalRaidsAttempted > 20)
				{
					player.stats.SetNewTutorialsShown(NEWTUTORIALS.Town_ShownMerchentGuy);
				}
				else
				{
					ShortCutmanager.StartedTutorial();
					TownTutorialManager.activetowntutorial = ActiveTownTutorial.ShowMerchantForFirstTime;
					GameFlags.SetBlockDialogueButtons(true);

					ShortCutmanager.StartedTutorial();
					QuickLinkPlusButton.BlockQuickLinks = false;
					Game1.BlockTownMessages = true;
				}

			}
			else if(player.stats.MariaTreasureTaken == 1 && player.stats.IsNewTutorialShown(NEWTUTORIALS.HasIntroducedColoAfterMeetingForFirstTime) == false)
			{
				ShortCutmanager.StartedTutorial();
				TownTutorialManager.activetowntutorial = ActiveTownTutorial.IntroduceColoPostRaidForFirstTime;
				// The Colo step marks its flag as shown at once, so it is offered only once.
				// Hiding the swiper here is undone by DeactivateTutorial.
				ExtraRenderableStuff.BlockUpdateOnSwiper = true;
				player.stats.SetNewTutorialsShown(NEWTUTORIALS.HasIntroducedColoAfterMeetingForFirstTime);
			}

		}		

		/// <summary>
		/// Starts at most one step, in priority order: Daldania after more than 2 raids, then the
		/// Sweyn equip step after more than 2 raids, then the rate prompt after more than 7. The
		/// Daldania flag is set in DeactivateTutorial, and the rate flag is set here straight away.
		/// </summary>
		internal static void CheckForDaldaniaReveal(Player player)
		{
			if(player.stats.IsNewTutorialShown(NEWTUTORIALS.Town_IntroduceDaldania) == false)
			{
				if(player.stats.TotalRaidsAttempted > 2)
				{

					TownTutorialManager.activetowntutorial = ActiveTownTutorial.ShowDaldania;
					QuickLinkPlusButton.BlockQuickLinks = true;

					// Tops the player up to at least 350 before Daldania is shown.
					if(player.inventory.Gipc(false) < 350)
					{
						player.inventory.Gipc(350, PCSource.StartOfGame);
					}
				}
			}
			else if(player.stats.IsNewTutorialShown(NEWTUTORIALS.Town_EquipHeroSewyn) == false)
			{
				if(player.stats.TotalRaidsAttempted > 2)
				{
					TownTutorialManager.activetowntutorial = ActiveTownTutorial.EquipHero_Seqyn_SeaBattle;
					GameFlags.SetBlockDialogueButtons(true);
					QuickLinkPlusButton.BlockQuickLinks = true;
					

				}
			}
			else if(player.stats.IsNewTutorialShown(NEWTUTORIALS.HasSuggestedRateOurGame) == false)
			{
				if(player.stats.TotalRaidsAttempted > 7)
				{
										TownTutorialManager.activetowntutorial = ActiveTownTutorial.RateGame;
										GameFlags.SetBlockDialogueButtons(true);
										QuickLinkPlusButton.BlockQuickLinks = true;
										// The menu-drag, quick-link and dialogue-button blocks are
										// all lifted in DeactivateTutorial's RateGame branch.
										MenuPositionHandler.BlockMenuDrag = true;
									player.stats.SetNewTutorialsShown(NEWTUTORIALS.HasSuggestedRateOurGame);
										GameFlags.SetBlockDialogueButtons(true);
				}
			}

		}


		/// <summary>
		/// Queues at most one announcement per call, in priority order: Odin took a relic, buy a
		/// boat, forge reminder, unassigned weapons, hero ready to ascend. Every block that queues
		/// a message sets ShowingMessageAlready, which skips all later blocks.
		/// </summary>
		internal static void CheckForPopUpTutorial(Player player)
		{
			bool ShowingMessageAlready = false;

			if(!ShowingMessageAlready)
			{
				// Applies only after a lost single-player game when exactly one relic has gone to
				// Odin. JustLostTrophyToOdin is cleared once the message is queued.
				if(GaneOverHandler.PlayerLostSinglePlayerGame && player.stats.RelicsLostToOdin == 1)
				{
					if(player.livestats.JustLostTrophyToOdin)
					{
						if(!player.livestats.HasShownOdinTakeRelic)
						{
							player.livestats.JustLostTrophyToOdin = false;
							ShowingMessageAlready = true;

							List<string> text = new List<string>();
							text.Add(Localization.GetText(LocalizationGeneral.odintakesrelic1));
							text.Add(Localization.GetText(LocalizationGeneral.odintakesrelic2));
							text.Add(Localization.GetText(LocalizationGeneral.odintakesrelic3));

							MessageBase_GeneralAnnouncement message = new MessageBase_GeneralAnnouncement(text, Localization.GetText(LocalizationGeneral.odintakesrelicheading));

							MessageDisplaySystem.PendingMessages.AddNewmessage(message, player);
						}
					}
				}
			}

			if(!ShowingMessageAlready)
			{
				
				if(player.boatdatamanager.GetMostRecentlySelectedBoatData().ThisBoatType == BoatType.BasicStartingBoat)
				{
					if(!player.livestats.HasShownBuyBoat)
					{
						// The flag is set before the affordability check, so this reminder is used
						// up even when no seat can be afforded.
						player.livestats.HasShownBuyBoat = true;
												bool HasTooManySeatsToBuy;
												bool CanAffordSeat;
											EconomyData.pricecheck.CanPlayerAffordNextBoatSeat_AndIsThereOneToBuy(player, out CanAffordSeat, out HasTooManySeatsToBuy);

											if(CanAffordSeat)
											{


													ShowingMessageAlready = true;
													List<string> text = new List<string>();
													text.Add(Localization.GetText(LocalizationTownMenu.BuyANewBoat1));
													text.Add(Localization.GetText(LocalizationTownMenu.BuyANewBoat2));
													text.Add(Localization.GetText(LocalizationTownMenu.BuyANewBoat3));

													MessageBase_GeneralAnnouncement message = new MessageBase_GeneralAnnouncement(text, Localization.GetText(LocalizationTownMenu.BuyANewBoatHeading));

													MessageDisplaySystem.PendingMessages.AddNewmessage(message, player);
											}
					}
				}
			}

			if (!ShowingMessageAlready)
			{
				if(player.stats.TotalWeaponsMergedSuccessfully < 1)
				{
					int IndexOfWeapon = -1;
					if (player.inventory.weaponsInventory.GetNumberOfWeaponsThatCanBeUpgraded(out IndexOfWeapon, true) > 0)
					{
						
						if(player.livestats.HasShownForgeReminder == false)
						{
							// Compares the cost at 20 percent for the weapon index returned above
							// with the gold count. For example, with a cost of 150 and 120 gold,
							// nothing is shown and the flag stays false, so the check runs again
							// on the next call.
							int CostOfNextUpgrade = WeaponMergePercentages.GetCostForThisPercent(20, IndexOfWeapon);
							int CurrentSilver = player.inventory.GetItemCount(LootType.Gold);

							if(CostOfNextUpgrade <= CurrentSilver)
							{							
								ShowingMessageAlready = true;
								player.livestats.HasShownForgeReminder = true;
								List<string> text = new List<string>();
								text.Add(Localization.GetText(LocalizationTownMenu.MergeWeaponsReminder1));
								text.Add(Localization.GetText(LocalizationTownMenu.MergeWeaponsReminder2));

								MessageBase_GeneralAnnouncement message = new MessageBase_GeneralAnnouncement(text, Localization.GetText(LocalizationTownMenu.MergeWeaponsReminderHeading));

								MessageDisplaySystem.PendingMessages.AddNewmessage(message, player);
							}
						}
					}
				}
			}

			if (!ShowingMessageAlready)
			{
				// Needs fewer than 3 equipped weapons and at least one unique weapon in reserve.
				if(player.inventory.weaponsInventory.GetNumberOfEquippedWeapons() < 3)
				{
					if(player.inventory.weaponsInventory.GetNumberOfUniqueWeaponsInReserve(true) > 0)
					{
						if(TownTutorialManager.activetowntutorial != ActiveTownTutorial.EquipWeapon && TownTutorialManager.activetowntutorial != ActiveTownTutorial.EquipHero_Seqyn_SeaBattle)
						{
							if(player.livestats.HasShownUnassignedWeaponsReminder == false)
							{
								player.livestats.HasShownUnassignedWeaponsReminder = true;
								ShowingMessageAlready = true;
								List<string> text = new List<string>();
								text.Add(Localization.GetText(LocalizationTownMenu.UnassignedWeapons1));
								text.Add(Localization.GetText(LocalizationTownMenu.UnassignedWeapons2));

								MessageBase_GeneralAnnouncement message = new MessageBase_GeneralAnnouncement(text, Localization.GetText(LocalizationTownMenu.UnassignedWeaponsHeading));

								MessageDisplaySystem.PendingMessages.AddNewmessage(message, player);
							}
						}
						else
						{
							// During the EquipWeapon or Sweyn equip step, dialogue buttons are
							// blocked instead and the reminder flag stays unset.
							GameFlags.SetBlockDialogueButtons(true);
						}
					}
				}
			}

			if (!ShowingMessageAlready)
			{
				if(player.stats.TotalTimesHeroLevelledUp == 0)
				{
					if(player.herostatusinfo.hasHeroThatCanLevelUp() > 0)
					{
						// Shown only when gold covers the level 1 cost and no hero has levelled up
						// yet.
						if(player.inventory.GetItemCount(LootType.Gold) >= Game1.levelupcosts.GetCostForLevel(1))
						{
							if(!player.livestats.HasShownHeroreadyToAscend)
							{
								player.livestats.HasShownHeroreadyToAscend = true;
								ShowingMessageAlready = true;
								List<string> text = new List<string>();
								text.Add(Localization.GetText(LocalizationTownMenu.hasheroreadytoascend1));
								text.Add(Localization.GetText(LocalizationTownMenu.hasheroreadytoascend2));
								text.Add(Localization.GetText(LocalizationTownMenu.hasheroreadytoascend3));

								MessageBase_GeneralAnnouncement message = new MessageBase_GeneralAnnouncement(text, Localization.GetText(LocalizationTownMenu.hasheroreadytoascendheading));

								MessageDisplaySystem.PendingMessages.AddNewmessage(message, player);
							}

						}
					}
				}
			}
			
		}
	}
}
