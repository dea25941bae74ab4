/*
 * Drives a per-frame state machine for a set of currency and equipment overlay screens, with one
 * screen current at a time. Each frame, Update first advances the animation of the screen that is
 * leaving, or the current one if none is leaving. DoFSM then runs the current screen's cycle:
 * build or reuse its layout and lerp it in, poll its buttons, and once a button handler picks a
 * target, switch currState to it. The handlers call GoToNextState or
 * GoToPreviousStateOfCurrentLayout. These record the outgoing screen as the incoming screen's back
 * target and can reroute to a not-enough-currency screen. Reaching NONE reports closeOverlay, and
 * InitState must set the starting screen before Update runs.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.GenericUI.AlchemistTopUp.AlchemistInfo;
using FendeMex.LootUsage;
using FendeMex.PremiumCurrency.Layout;
using FendeMex.PremiumCurrency.Strings;
using FendeMex.TownMenu;
using FendeMex.TownMenu.Recruitment.Heroes.HeroButtons;
using FendeMex.Weapons;

namespace FendeMex.PremiumCurrency.FSM
{
	internal class LayoutFSM
	{
		/// <summary>
		/// Cache of built layouts keyed by screen type. MakeLayout replaces entries, and several
		/// states swap in a fresh empty dictionary on entry, so Draw and HaveAllLayoutsLerpedOut
		/// only see what survives those resets.
		/// </summary>
		private Dictionary<LAYOUT_TYPE, BaseLayout> layouts;

		/// <summary>
		/// Back-navigation map holding, for each screen, the screen that led to it, or NONE.
		/// GoToNextState writes it and GoToPreviousStateOfCurrentLayout reads it, so Back from a
		/// screen entered from nowhere resolves to NONE and closes the overlay.
		/// </summary>
		private Dictionary<LAYOUT_TYPE, LAYOUT_TYPE> layoutToPreviousStatePairs;

		/// <summary>
		/// Created only by InitState when the starting screen is ALCHEMISTINFO; Draw and DoFSM use
		/// it only in that state.
		/// </summary>
		private AlchemistInfoManager alchemistinfo;

		private LAYOUT_TYPE currState = LAYOUT_TYPE.NONE;

		private LAYOUT_TYPE nextState = LAYOUT_TYPE.NONE;

		/// <summary>
		/// Screen whose layout is still animating out after a transition;
		/// UpdateLerpingForAllLayouts updates it in preference to the current screen and clears it
		/// to NONE once its lerp is complete.
		/// </summary>
		private LAYOUT_TYPE lerpingOutState = LAYOUT_TYPE.NONE;

		/// <summary>
		/// Step within the current screen: 0 builds or refreshes the layout and lerps it in, 1
		/// polls its buttons, 2 means a transition was requested and currState is about to switch.
		/// The steps are tested with separate ifs, not else-ifs, so one frame can run 0, 1 and 2 in
		/// sequence.
		/// </summary>
		private int innerState;

		public LayoutFSM()
		{
			layouts = new Dictionary<LAYOUT_TYPE, BaseLayout>();
			layoutToPreviousStatePairs = new Dictionary<LAYOUT_TYPE, LAYOUT_TYPE>();
			// Seeds a NONE back target for each enum value cast from 0 through 22, so the indexer
			// reads in GetPreviousLayoutType and GoToPreviousStateOfCurrentLayout find a key for
			// those values; a value outside that range throws KeyNotFoundException there.
			for (int i = 0; i < 23; i++)
			{
				layoutToPreviousStatePairs.Add((LAYOUT_TYPE)i, LAYOUT_TYPE.NONE);
			}
		}

		/// <summary>
		/// Drops every cached layout; currState, innerState and the back-navigation map are left as
		/// they are.
		/// </summary>
		public void Reset()
		{
			layouts = new Dictionary<LAYOUT_TYPE, BaseLayout>();
		}

		/// <summary>
		/// Sets the starting screen at step 0 so the next DoFSM pass builds its layout, and clears
		/// its back target so Back on the first screen leads to NONE and closes the overlay.
		/// </summary>
		public void InitState(LAYOUT_TYPE current, Player player)
		{
			currState = current;
			innerState = 0;
			layoutToPreviousStatePairs[currState] = LAYOUT_TYPE.NONE;
			if (currState == LAYOUT_TYPE.ALCHEMISTINFO)
			{
				alchemistinfo = new AlchemistInfoManager(player);
			}
		}

		/// <summary>
		/// Returns null rather than throwing when the type has no cached layout; the step-0 code of
		/// the reusable screens relies on that null to decide whether to build one.
		/// </summary>
		private BaseLayout GetLayout(LAYOUT_TYPE type)
		{
			if (!layouts.ContainsKey(type))
			{
				return null;
			}
			return layouts[type];
		}

		private LAYOUT_TYPE GetPreviousLayoutType(LAYOUT_TYPE current)
		{
			return layoutToPreviousStatePairs[current];
		}

		/// <summary>
		/// Stores the layout under its type, replacing any earlier one, and hands it back so the
		/// caller can call LerpIn on it directly.
		/// </summary>
		private BaseLayout MakeLayout(LAYOUT_TYPE type, BaseLayout layout)
		{
			if (layouts.ContainsKey(type))
			{
				layouts.Remove(type);
			}
			layouts.Add(type, layout);
			return layout;
		}

		/// <summary>
		/// Starts leaving the current screen, whose layout must already be cached because it is
		/// indexed directly. The affordability checks override the target, hack silver first: with
		/// hacksilverToSpend 50 and Gipc(false) returning 30, a request for
		/// CONFIRMATION_MERCENARIES goes to NOTENOUGHHACKSILVER instead. The screen being left
		/// becomes the back target of whichever screen was chosen.
		/// </summary>
		public void GoToNextState(LAYOUT_TYPE current, LAYOUT_TYPE target, Player player, bool checkForHackSilver = false, bool checkForGold = false)
		{
			lerpingOutState = current;
			layouts[current].LerpOut();
			if (checkForHackSilver && player.inventory.Gipc(false) < LayoutSharedData.hacksilverToSpend)
			{
				nextState = LAYOUT_TYPE.NOTENOUGHHACKSILVER;
			}
			else if (checkForGold && player.inventory.GetItemCount(LootType.Gold) < LayoutSharedData.goldToSpend)
			{
				nextState = LAYOUT_TYPE.NOTENOUGHGOLD;
			}
			else
			{
				nextState = target;
			}
			// Step 2 makes the DoFSM case that called this run HandlePostStateInstructions in the
			// same frame, and that call performs the actual switch of currState.
			innerState = 2;
			// Guarded because the chosen screen may have no entry in the back-navigation map, for
			// which the indexer write would otherwise add one.
			if (layoutToPreviousStatePairs.ContainsKey(nextState))
			{
				layoutToPreviousStatePairs[nextState] = current;
			}
		}

		/// <summary>
		/// Returns to the recorded back target; if none was recorded it is NONE, so the switch
		/// closes the overlay. The current layout must be cached, as it is indexed directly.
		/// </summary>
		public void GoToPreviousStateOfCurrentLayout(LAYOUT_TYPE current)
		{
			lerpingOutState = current;
			layouts[current].LerpOut();
			nextState = layoutToPreviousStatePairs[current];
			innerState = 2;
		}

		/// <summary>
		/// Updates at most one layout per frame. While a screen is lerping out only it is advanced;
		/// once its lerpComplete flag is set the field is cleared, so from the next frame the
		/// current screen's layout is updated. If the outgoing layout was dropped by a dictionary
		/// reset, the current one is updated instead.
		/// </summary>
		private void UpdateLerpingForAllLayouts(float DeltaTime, Player player)
		{
			if (layouts.ContainsKey(lerpingOutState))
			{
				layouts[lerpingOutState].Update(DeltaTime, player);
				if (layouts[lerpingOutState].lerpComplete)
				{
					lerpingOutState = LAYOUT_TYPE.NONE;
				}
			}
			else if (layouts.ContainsKey(currState))
			{
				layouts[currState].Update(DeltaTime, player);
			}
		}

		/// <summary>
		/// Returns true for an empty dictionary and stops at the first layout whose lerp is not
		/// complete.
		/// </summary>
		public bool HaveAllLayoutsLerpedOut()
		{
			bool result = true;
			foreach (KeyValuePair<LAYOUT_TYPE, BaseLayout> layout in layouts)
			{
				if (!layout.Value.lerpComplete)
				{
					return false;
				}
			}
			return result;
		}

		/// <summary>
		/// Lerps the current layout out and resets to step 0 so the next DoFSM pass builds the new
		/// screen. It then moves currState to nextState and reports closeOverlay when that is NONE.
		/// The current layout must be cached, since GetLayout's result is used without a null
		/// check.
		/// </summary>
		private void HandlePostStateInstructions(out bool closeOverlay)
		{
			BaseLayout layout = GetLayout(currState);
			layout.LerpOut();
			innerState = 0;
			currState = nextState;
			UpdateCloseOverlay(out closeOverlay);
		}

		/// <summary>
		/// Animation is advanced before the state machine runs, so a layout's lerp state is already
		/// updated for this frame when its buttons are polled.
		/// </summary>
		public BUTTON_RESULT Update(float DeltaTime, Player player, out bool closeOverlay)
		{
			UpdateLerpingForAllLayouts(DeltaTime, player);
			BUTTON_RESULT result = DoFSM(DeltaTime, player, out closeOverlay);
			return result;
		}

		/// <summary>
		/// In ALCHEMISTINFO only the manager draws. Otherwise every cached layout is drawn in
		/// dictionary enumeration order, including layouts that are lerping out or were left over
		/// from earlier screens.
		/// </summary>
		public void Draw(SpriteBatch pointspritebatch)
		{
			if (currState == LAYOUT_TYPE.ALCHEMISTINFO)
			{
				alchemistinfo.DrawAlchemistInfoManager(pointspritebatch);
				return;
			}
			foreach (KeyValuePair<LAYOUT_TYPE, BaseLayout> layout in layouts)
			{
				layout.Value.Draw(pointspritebatch);
			}
		}

		/// <summary>
		/// Results other than these three leave the state unchanged. Asking for confirmation checks
		/// hack silver, so a player holding less than LayoutSharedData.hacksilverToSpend lands on
		/// NOTENOUGHHACKSILVER instead.
		/// </summary>
		public void HandleMercenariesButtons(BUTTON_RESULT btnresult, Player player)
		{
			if (btnresult == BUTTON_RESULT.BACK)
			{
				GoToPreviousStateOfCurrentLayout(currState);
			}
			else if (btnresult == BUTTON_RESULT.CONFIRMATION_FOR_MERCENARIES)
			{
				GoToNextState(currState, LAYOUT_TYPE.CONFIRMATION_MERCENARIES, player, checkForHackSilver: true);
			}
			else if (btnresult == BUTTON_RESULT.BUY_HACKSILVER)
			{
				GoToNextState(currState, LAYOUT_TYPE.HACKSILVERPURCHASE, player);
			}
		}

		/// <summary>
		/// Shared by the three confirmation screens. Confirming stores the purchase type in the
		/// static PremiumCurrencyManager.iaptype before targeting NONE, so the overlay closes with
		/// the confirmed purchase type left for the caller to read.
		/// </summary>
		public void HandleConfirmationButtons(BUTTON_RESULT btnresult, IAPType type, Player player)
		{
			if (btnresult == BUTTON_RESULT.NO)
			{
				GoToPreviousStateOfCurrentLayout(currState);
			}
			else if (btnresult == BUTTON_RESULT.SPEND_PREMIUM_MONEY)
			{
				PremiumCurrencyManager.iaptype = type;
				GoToNextState(currState, LAYOUT_TYPE.NONE, player);
			}
		}

		/// <summary>
		/// Buying from here records NOTENOUGHHACKSILVER as the purchase screen's back target, so
		/// backing out of the purchase returns to this message.
		/// </summary>
		public void HandleNotEnoughHacksilverButtons(BUTTON_RESULT btnresult, Player player)
		{
			if (btnresult == BUTTON_RESULT.BACK)
			{
				GoToPreviousStateOfCurrentLayout(currState);
			}
			else if (btnresult == BUTTON_RESULT.BUY_HACKSILVER)
			{
				GoToNextState(currState, LAYOUT_TYPE.HACKSILVERPURCHASE, player);
			}
		}

		public void HandleHacksilverPurchaseButtons(BUTTON_RESULT btnresult, Player player)
		{
			if (btnresult == BUTTON_RESULT.BACK)
			{
				GoToPreviousStateOfCurrentLayout(currState);
			}
			else if (btnresult == BUTTON_RESULT.SPEND_REAL_MONEY_FOR_HACKSILVER)
			{
				GoToNextState(currState, LAYOUT_TYPE.NONE, player);
			}
		}

		/// <summary>
		/// Used by both the boat-or-seats screen and the forge screen. GET_MORE_GOLD is ignored
		/// while FlagSettings.BlockConvertingCurrenyToGold is set, leaving the current screen in
		/// place.
		/// </summary>
		public void HandleCannotAffordBoatSeatsButtons(BUTTON_RESULT btnresult, Player player)
		{
			if (btnresult == BUTTON_RESULT.BACK)
			{
				GoToPreviousStateOfCurrentLayout(currState);
			}
			else if (btnresult == BUTTON_RESULT.GO_TO_BLACKHAND)
			{
				GoToNextState(currState, LAYOUT_TYPE.MERCENARIES, player);
			}
			else if (btnresult == BUTTON_RESULT.GET_MORE_GOLD && !FlagSettings.BlockConvertingCurrenyToGold)
			{
				GoToNextState(currState, LAYOUT_TYPE.GOLDEXCHANGE, player);
			}
		}

		/// <summary>
		/// Confirming goes to CONFIRMATION_GOLDEXCHANGE with GOLDEXCHANGE as its back target, so
		/// answering NO there returns here.
		/// </summary>
		public void HandleGoldExchangeButtons(BUTTON_RESULT btnresult, Player player)
		{
			if (btnresult == BUTTON_RESULT.BACK)
			{
				GoToPreviousStateOfCurrentLayout(currState);
			}
			else if (btnresult == BUTTON_RESULT.BUY_HACKSILVER)
			{
				GoToNextState(currState, LAYOUT_TYPE.HACKSILVERPURCHASE, player);
			}
			else if (btnresult == BUTTON_RESULT.CONFIRMATION_FOR_BUYING_SEATS)
			{
				GoToNextState(currState, LAYOUT_TYPE.CONFIRMATION_GOLDEXCHANGE, player);
			}
		}

		public void HandleEquipmentInfoButtons(BUTTON_RESULT btnresult, Player player)
		{
			if (btnresult == BUTTON_RESULT.BACK)
			{
				GoToPreviousStateOfCurrentLayout(currState);
			}
			else if (btnresult == BUTTON_RESULT.GO_TO_FORGE_WEAPON)
			{
				GoToNextState(currState, LAYOUT_TYPE.EQUIPMENTMERGE, player);
			}
		}

		public void HandleEquipmentSellButtons(BUTTON_RESULT btnresult, Player player)
		{
			if (btnresult == BUTTON_RESULT.BACK)
			{
				GoToPreviousStateOfCurrentLayout(currState);
			}
			else if (btnresult == BUTTON_RESULT.SPECIAL_ACTION)
			{
				GoToNextState(currState, LAYOUT_TYPE.NONE, player);
			}
		}

		/// <summary>
		/// Spending gold runs only the gold check. With goldToSpend 200 and 150 gold held, the
		/// target becomes NOTENOUGHGOLD. If the map has an entry for it, LEVELUPHERO becomes its
		/// back target, and that back target is what selects the level-up text.
		/// </summary>
		public void HandleHeroLevelUpButtons(BUTTON_RESULT btnResult, Player player)
		{
			if (btnResult == BUTTON_RESULT.BACK)
			{
				GoToPreviousStateOfCurrentLayout(currState);
			}
			else if (btnResult == BUTTON_RESULT.SPEND_GOLD)
			{
				GoToNextState(currState, LAYOUT_TYPE.NONE, player, checkForHackSilver: false, checkForGold: true);
			}
		}

		public void HandleHeroEvolveUpButtons(BUTTON_RESULT btnResult, Player player)
		{
			if (btnResult == BUTTON_RESULT.BACK)
			{
				GoToPreviousStateOfCurrentLayout(currState);
			}
			else if (btnResult == BUTTON_RESULT.SENDHSOUL)
			{
				GoToNextState(currState, LAYOUT_TYPE.NONE, player);
			}
		}

		public void HandleHackSilverToStamina(BUTTON_RESULT btnResult, Player player)
		{
			if (btnResult == BUTTON_RESULT.BACK)
			{
				GoToPreviousStateOfCurrentLayout(currState);
			}
			else if (btnResult == BUTTON_RESULT.NotenoughSilverForStamina)
			{
				GoToNextState(currState, LAYOUT_TYPE.HACKSILVERPURCHASE, player);
			}
		}

		/// <summary>
		/// Same gold-conversion flag gate as the boat-seat screen, and GO_TO_BLACKHAND here leads
		/// to CANNOTAFFORDTOFORGE rather than MERCENARIES.
		/// </summary>
		public void HandleEquipmentMergeButtons(BUTTON_RESULT btnresult, Player player)
		{
			if (btnresult == BUTTON_RESULT.BACK)
			{
				GoToPreviousStateOfCurrentLayout(currState);
			}
			else if (btnresult == BUTTON_RESULT.SPECIAL_ACTION)
			{
				GoToNextState(currState, LAYOUT_TYPE.NONE, player);
			}
			else if (btnresult == BUTTON_RESULT.GET_MORE_GOLD && !FlagSettings.BlockConvertingCurrenyToGold)
			{
				GoToNextState(currState, LAYOUT_TYPE.GOLDEXCHANGE, player);
			}
			else if (btnresult == BUTTON_RESULT.GO_TO_BLACKHAND)
			{
				GoToNextState(currState, LAYOUT_TYPE.CANNOTAFFORDTOFORGE, player);
			}
		}

		public void HandleEquipmentDiscardButtons(BUTTON_RESULT btnresult, Player player)
		{
			if (btnresult == BUTTON_RESULT.BACK)
			{
				GoToPreviousStateOfCurrentLayout(currState);
			}
			else if (btnresult == BUTTON_RESULT.SPECIAL_ACTION)
			{
				GoToNextState(currState, LAYOUT_TYPE.NONE, player);
			}
		}

		private void UpdateCloseOverlay(out bool closeOverlay)
		{
			closeOverlay = false;
			if (currState == LAYOUT_TYPE.NONE)
			{
				closeOverlay = true;
			}
		}

		/// <summary>
		/// Runs one step of the current screen and returns the button result polled this frame, or
		/// NONE when no buttons were polled. closeOverlay is true only when a switch to NONE
		/// happened this frame or the alchemist manager reports it. States without a case do
		/// nothing.
		/// </summary>
		public BUTTON_RESULT DoFSM(float DeltaTime, Player player, out bool closeOverlay)
		{
			closeOverlay = false;
			BUTTON_RESULT btnresult = BUTTON_RESULT.NONE;
			switch (currState)
			{
				case LAYOUT_TYPE.ALCHEMISTINFO:
					// This state ignores innerState; the manager's own update decides when the
					// overlay closes.
					closeOverlay = alchemistinfo.UpdateAlchemistInfoManager(DeltaTime, player);
					break;
				case LAYOUT_TYPE.MERCENARIES:
					if (innerState == 0)
					{
						TownShortcut_OverrideManager.ForceToBlackHandGhostMerchentMercenary();
					}
					if (innerState == 1)
					{
						BaseLayout layout = GetLayout(currState);
						btnresult = layout.UpdateButtons(DeltaTime, player);
						HandleMercenariesButtons(btnresult, player);
					}
					if (innerState == 2)
					{
						HandlePostStateInstructions(out closeOverlay);
					}
					break;
				case LAYOUT_TYPE.CONFIRMATION_MERCENARIES:
					if (innerState == 0)
					{
						// Reuses the cached confirmation layout when present; otherwise builds one
						// with StringData.TO_HIRE_THE_BLACK_HAND.
						BaseLayout layout = GetLayout(currState);
						if (layout == null)
						{
							layout = MakeLayout(currState, new ConfirmationLayout(StringData.TO_HIRE_THE_BLACK_HAND));
						}
						layout.LerpIn();
						innerState = 1;
					}
					if (innerState == 1)
					{
						BaseLayout layout = GetLayout(currState);
						btnresult = layout.UpdateButtons(DeltaTime, player);
						HandleConfirmationButtons(btnresult, IAPType.Mercenaries, player);
					}
					if (innerState == 2)
					{
						HandlePostStateInstructions(out closeOverlay);
					}
					break;
				case LAYOUT_TYPE.CONFIRMATION_GOLDEXCHANGE:
					if (innerState == 0)
					{
						// The cached layout is reused, but additionalLine is rebuilt on every
						// entry so it shows the current LayoutSharedData.goldToBeReceived rather
						// than the amount from an earlier visit.
						ConfirmationLayout confirmationLayout = GetLayout(currState) as ConfirmationLayout;
						if (confirmationLayout == null)
						{
							confirmationLayout = (MakeLayout(currState, new ConfirmationLayout("")) as ConfirmationLayout);
						}
						confirmationLayout.additionalLine = string.Format(SEngine.Localization.Localization.GetText(1401),
							LayoutSharedData.goldToBeReceived);
						confirmationLayout.LerpIn();
						innerState = 1;
					}
					if (innerState == 1)
					{
						BaseLayout layout = GetLayout(currState);
						btnresult = layout.UpdateButtons(DeltaTime, player);
						HandleConfirmationButtons(btnresult, IAPType.GoldExchange, player);
					}
					if (innerState == 2)
					{
						HandlePostStateInstructions(out closeOverlay);
					}
					break;
				case LAYOUT_TYPE.CONFIRMATION_EQUIPMENTREPAIR:
					if (innerState == 0)
					{
						BaseLayout layout = GetLayout(currState);
						if (layout == null)
						{
							layout = MakeLayout(currState, new ConfirmationLayout(StringData.TO_REPAIR_YOUR_WEAPON));
						}
						layout.LerpIn();
						innerState = 1;
					}
					if (innerState == 1)
					{
						BaseLayout layout = GetLayout(currState);
						btnresult = layout.UpdateButtons(DeltaTime, player);
						HandleConfirmationButtons(btnresult, IAPType.EquipmentInformation, player);
					}
					if (innerState == 2)
					{
						HandlePostStateInstructions(out closeOverlay);
					}
					break;
				case LAYOUT_TYPE.NOTENOUGHHACKSILVER:
					if (innerState == 0)
					{
						NotEnoughHackSilverLayout notEnoughHackSilverLayout = GetLayout(currState) as NotEnoughHackSilverLayout;
						if (notEnoughHackSilverLayout == null)
						{
							notEnoughHackSilverLayout = (MakeLayout(currState, new NotEnoughHackSilverLayout("", new string[0])) as NotEnoughHackSilverLayout);
						}
						// Title and description come from the screen that led here. For any other
						// back target the cached layout keeps the title and description from its
						// last use, or the empty ones it was built with.
						LAYOUT_TYPE previousLayoutType = GetPreviousLayoutType(currState);
						if (previousLayoutType == LAYOUT_TYPE.MERCENARIES)
						{
							notEnoughHackSilverLayout.SetTitle(SEngine.Localization.Localization.GetText(1502));
							notEnoughHackSilverLayout.SetDescription(StringData.NEED_MORE_HACKSILVER_HIRE_BLACKHAND);
						}
						else if (previousLayoutType == LAYOUT_TYPE.CANNOTAFFORDBOATORSEATS)
						{
							notEnoughHackSilverLayout.SetTitle(SEngine.Localization.Localization.GetText(1403));
							notEnoughHackSilverLayout.SetDescription(StringData.NEED_MORE_HACKSILVER_TOEXCHANGE_FOR_GOLD);
						}
						else if (previousLayoutType == LAYOUT_TYPE.EQUIPMENTREPAIR)
						{
							notEnoughHackSilverLayout.SetTitle(SEngine.Localization.Localization.GetText(1382));
							notEnoughHackSilverLayout.SetDescription(StringData.NEED_MORE_HACKSILVER_TO_REPAIR_WEAPON);
						}
						notEnoughHackSilverLayout.LerpIn();
						innerState = 1;
					}
					if (innerState == 1)
					{
						BaseLayout layout = GetLayout(currState);
						btnresult = layout.UpdateButtons(DeltaTime, player);
						HandleNotEnoughHacksilverButtons(btnresult, player);
					}
					if (innerState == 2)
					{
						HandlePostStateInstructions(out closeOverlay);
					}
					break;
				case LAYOUT_TYPE.NOTENOUGHGOLD:
					if (innerState == 0)
					{
						GenericMessageLayout genericMessageLayout = GetLayout(currState) as GenericMessageLayout;
						if (genericMessageLayout == null)
						{
							genericMessageLayout = (MakeLayout(currState, new GenericMessageLayout()) as GenericMessageLayout);
						}
						// The title is set on every entry but the text only when coming from
						// LEVELUPHERO; from any other screen the cached layout keeps its previous
						// text.
						genericMessageLayout.SetTitle(SEngine.Localization.Localization.GetText(1404));
						LAYOUT_TYPE previousLayoutType = GetPreviousLayoutType(currState);
						if (previousLayoutType == LAYOUT_TYPE.LEVELUPHERO)
						{
							genericMessageLayout.SetText(StringData.NEED_MORE_GOLD_TO_LEVELUP_HERO);
						}
						genericMessageLayout.LerpIn();
						innerState = 1;
					}
					if (innerState == 1)
					{
						BaseLayout layout = GetLayout(currState);
						btnresult = layout.UpdateButtons(DeltaTime, player);
						// These message screens act only on BACK; other results are returned to
						// the caller but cause no transition.
						if (btnresult == BUTTON_RESULT.BACK)
						{
							GoToPreviousStateOfCurrentLayout(currState);
						}
					}
					if (innerState == 2)
					{
						HandlePostStateInstructions(out closeOverlay);
					}
					break;
				case LAYOUT_TYPE.HACKSILVERPURCHASE:
					if (innerState == 0)
					{
						BaseLayout layout = GetLayout(currState);
						if (layout == null)
						{
							layout = MakeLayout(currState ,new HackSilverPurchaseLayout());
						}
						layout.LerpIn();
						innerState = 1;
					}
					if (innerState == 1)
					{
						BaseLayout layout = GetLayout(currState);
						btnresult = layout.UpdateButtons(DeltaTime, player);
						HandleHacksilverPurchaseButtons(btnresult, player);
					}
					if (innerState == 2)
					{
						// Records whether leaving the purchase screen closed the overlay this
						// frame: true when the switch went to NONE, false when it went to another
						// screen. This code writes the flag only here.
						HandlePostStateInstructions(out closeOverlay);
						if (closeOverlay)
						{
							PremiumCurrencyManager.IapOnlyStartedExitingThisFrame = true;
						}
						else
						{
							PremiumCurrencyManager.IapOnlyStartedExitingThisFrame = false;
						}
					}
					break;
				case LAYOUT_TYPE.CANNOTAFFORDBOATORSEATS:
					if (innerState == 0)
					{
						// FrameTitle is static and shared with CANNOTAFFORDTOFORGE, so each entry
						// writes it before building the layout. The title here depends on the
						// purchase type left in PremiumCurrencyManager.iaptype.
						if (PremiumCurrencyManager.iaptype == IAPType.CannotAffordBoat)
						{
							CannotAffordBoatSeatLayout.FrameTitle = SEngine.Localization.Localization.GetText(1231);
						}
						else
						{
							CannotAffordBoatSeatLayout.FrameTitle = SEngine.Localization.Localization.GetText(1403);
						}
						// A new layout is built on every entry, replacing any cached one, so it is
						// constructed from the player's current state.
						BaseLayout layout = MakeLayout(currState, new CannotAffordBoatSeatLayout(player));
						layout.LerpIn();
						innerState = 1;
					}
					if (innerState == 1)
					{
						BaseLayout layout = GetLayout(currState);
						btnresult = layout.UpdateButtons(DeltaTime, player);
						HandleCannotAffordBoatSeatsButtons(btnresult, player);
					}
					if (innerState == 2)
					{
						HandlePostStateInstructions(out closeOverlay);
					}
					break;
				case LAYOUT_TYPE.CANNOTAFFORDTOFORGE:
					if (innerState == 0)
					{
						// Same layout class as the boat-or-seats screen, with this screen's own
						// title written to the shared static field first.
						CannotAffordBoatSeatLayout.FrameTitle = SEngine.Localization.Localization.GetText(1405);
						BaseLayout layout = MakeLayout(currState, new CannotAffordBoatSeatLayout(player));
						layout.LerpIn();
						innerState = 1;
					}
					if (innerState == 1)
					{
						BaseLayout layout = GetLayout(currState);
						btnresult = layout.UpdateButtons(DeltaTime, player);
						HandleCannotAffordBoatSeatsButtons(btnresult, player);
					}
					if (innerState == 2)
					{
						HandlePostStateInstructions(out closeOverlay);
					}
					break;
				case LAYOUT_TYPE.GOLDEXCHANGE:
					if (innerState == 0)
					{
						BaseLayout layout = GetLayout(currState);
						if (layout == null)
						{
							layout = MakeLayout(currState, new GoldExchangeLayout());
						}
						layout.LerpIn();
						innerState = 1;
					}
					if (innerState == 1)
					{
						BaseLayout layout = GetLayout(currState);
						btnresult = layout.UpdateButtons(DeltaTime, player);
						HandleGoldExchangeButtons(btnresult, player);
					}
					if (innerState == 2)
					{
						HandlePostStateInstructions(out closeOverlay);
					}
					break;
				case LAYOUT_TYPE.CANNOTEQUIPSAMEWEAPON:
					if (innerState == 0)
					{
						GenericMessageLayout genericMessageLayout = GetLayout(currState) as GenericMessageLayout;
						if (genericMessageLayout == null)
						{
							genericMessageLayout = (MakeLayout(currState, new GenericMessageLayout()) as GenericMessageLayout);
						}
						genericMessageLayout.SetTitle("CANNOT EQUIP");
						genericMessageLayout.SetText(StringData.CANNOT_EQUIP_SAME_WEAPON);
						genericMessageLayout.LerpIn();
						innerState = 1;
					}
					if (innerState == 1)
					{
						BaseLayout layout = GetLayout(currState);
						btnresult = layout.UpdateButtons(DeltaTime, player);
						if (btnresult == BUTTON_RESULT.BACK)
						{
							GoToPreviousStateOfCurrentLayout(currState);
						}
					}
					if (innerState == 2)
					{
						HandlePostStateInstructions(out closeOverlay);
					}
					break;
				case LAYOUT_TYPE.BOATNOTUNLOCKEDYET:
					if (innerState == 0)
					{
						GenericMessageLayout genericMessageLayout = GetLayout(currState) as GenericMessageLayout;
						if (genericMessageLayout == null)
						{
							genericMessageLayout = (MakeLayout(currState, new GenericMessageLayout()) as GenericMessageLayout);
						}
						genericMessageLayout.SetTitle(SEngine.Localization.Localization.GetText(1231));
						PlayerBoatData mostRecentlySelectedBoatData = player.GetMostRecentlySelectedBoatData();
						bool nextBoatAvailable = true;
						// The next boat's entry is looked up only when the type index is below 14.
						// Otherwise nextBoatAvailable stays true and the generic not-unlocked text
						// is shown.
						if ((int)mostRecentlySelectedBoatData.ThisBoatType < 14)
						{
							nextBoatAvailable = player.boatdatamanager.playerboatdata[(int)mostRecentlySelectedBoatData.ThisBoatType + 1].IsAvailableForPurchase;
						}
						// When the following boat is not yet available for purchase, the
						// three-line text replaces the generic one.
						if (!nextBoatAvailable)
						{
							genericMessageLayout.SetText(new string[3]
							{
								SEngine.Localization.Localization.GetText(1407),
								SEngine.Localization.Localization.GetText(1408),
								SEngine.Localization.Localization.GetText(1409)
							});
						}
						else
						{
							genericMessageLayout.SetText(StringData.NEW_BOAT_NOT_UNLOCKED);
						}
						genericMessageLayout.LerpIn();
						innerState = 1;
					}
					if (innerState == 1)
					{
						BaseLayout layout = GetLayout(currState);
						btnresult = layout.UpdateButtons(DeltaTime, player);
						if (btnresult == BUTTON_RESULT.BACK)
						{
							GoToPreviousStateOfCurrentLayout(currState);
						}
					}
					if (innerState == 2)
					{
						HandlePostStateInstructions(out closeOverlay);
					}
					break;
				case LAYOUT_TYPE.BOATSEATSMAX:
					if (innerState == 0)
					{
						GenericMessageLayout genericMessageLayout = GetLayout(currState) as GenericMessageLayout;
						if (genericMessageLayout == null)
						{
							genericMessageLayout = (MakeLayout(currState, new GenericMessageLayout()) as GenericMessageLayout);
						}
						genericMessageLayout.SetTitle(SEngine.Localization.Localization.GetText(1410));
						genericMessageLayout.SetText(StringData.BOAT_SEATS_MAX);
						// The delay is written before LerpIn on every entry and stays on the
						// cached layout afterwards.
						genericMessageLayout.lerpDelay = 0.25f;
						genericMessageLayout.LerpIn();
						innerState = 1;
					}
					if (innerState == 1)
					{
						BaseLayout layout = GetLayout(currState);
						btnresult = layout.UpdateButtons(DeltaTime, player);
						if (btnresult == BUTTON_RESULT.BACK)
						{
							GoToPreviousStateOfCurrentLayout(currState);
						}
					}
					if (innerState == 2)
					{
						HandlePostStateInstructions(out closeOverlay);
					}
					break;
				case LAYOUT_TYPE.BUYNEWBOAT:
					if (innerState == 0)
					{
						GenericMessageLayout genericMessageLayout = GetLayout(currState) as GenericMessageLayout;
						if (genericMessageLayout == null)
						{
							genericMessageLayout = (MakeLayout(currState, new GenericMessageLayout()) as GenericMessageLayout);
						}
						genericMessageLayout.SetTitle(SEngine.Localization.Localization.GetText(436));
						genericMessageLayout.SetText(new string[1]
						{
							SEngine.Localization.Localization.GetText(1411)
						});
						genericMessageLayout.LerpIn();
						innerState = 1;
					}
					if (innerState == 1)
					{
						BaseLayout layout = GetLayout(currState);
						btnresult = layout.UpdateButtons(DeltaTime, player);
						if (btnresult == BUTTON_RESULT.BACK)
						{
							GoToPreviousStateOfCurrentLayout(currState);
						}
					}
					if (innerState == 2)
					{
						HandlePostStateInstructions(out closeOverlay);
					}
					break;
				case LAYOUT_TYPE.EQUIPMENTREPAIR:
					if (innerState == 0)
					{
						// The equipment screens build a new layout on each entry from
						// LayoutSharedData.equipmentSlotIndex_ID, so they use whichever slot the
						// caller stored at that moment.
						BaseLayout layout = MakeLayout(currState, new EquipmentLayout(LayoutSharedData.equipmentSlotIndex_ID, player));
						layout.LerpIn();
						innerState = 1;
					}
					if (innerState == 1)
					{
						BaseLayout layout = GetLayout(currState);
						btnresult = layout.UpdateButtons(DeltaTime, player);
						HandleEquipmentInfoButtons(btnresult, player);
					}
					if (innerState == 2)
					{
						HandlePostStateInstructions(out closeOverlay);
					}
					break;
				case LAYOUT_TYPE.EQUIPMENTBROKENDISCARD:
					if (innerState == 0)
					{
						BaseLayout layout = MakeLayout(currState, new EquipmentBrokenDiscardLayout(LayoutSharedData.equipmentSlotIndex_ID, player));
						layout.LerpIn();
						innerState = 1;
					}
					if (innerState == 1)
					{
						BaseLayout layout = GetLayout(currState);
						btnresult = layout.UpdateButtons(DeltaTime, player);
						HandleEquipmentDiscardButtons(btnresult, player);
					}
					if (innerState == 2)
					{
						HandlePostStateInstructions(out closeOverlay);
					}
					break;
				case LAYOUT_TYPE.EQUIPMENTMERGE:
					if (innerState == 0)
					{
						// Replacing the whole dictionary drops every cached layout, including the
						// one lerping out. That layout stops being drawn, and
						// UpdateLerpingForAllLayouts falls back to this screen. Screens returned
						// to later rebuild their layouts at step 0.
						layouts = new Dictionary<LAYOUT_TYPE, BaseLayout>();
						BaseLayout layout = MakeLayout(currState, new EquipmentMergeLayout(LayoutSharedData.equipmentSlotIndex_ID, player, (Weapon)LayoutSharedData.equipmentSlotIndex_ID));
						layout.LerpIn();
						innerState = 1;
					}
					if (innerState == 1)
					{
						BaseLayout layout = GetLayout(currState);
						btnresult = layout.UpdateButtons(DeltaTime, player);
						HandleEquipmentMergeButtons(btnresult, player);
					}
					if (innerState == 2)
					{
						HandlePostStateInstructions(out closeOverlay);
					}
					break;
				case LAYOUT_TYPE.EQUIPMENTSELL:
					if (innerState == 0)
					{
						BaseLayout layout = MakeLayout(currState, new EquipmentSellLayout(LayoutSharedData.equipmentSlotIndex_ID, player));
						layout.LerpIn();
						innerState = 1;
					}
					if (innerState == 1)
					{
						BaseLayout layout = GetLayout(currState);
						btnresult = layout.UpdateButtons(DeltaTime, player);
						HandleEquipmentSellButtons(btnresult, player);
					}
					if (innerState == 2)
					{
						HandlePostStateInstructions(out closeOverlay);
					}
					break;
				case LAYOUT_TYPE.EQUIPMENTINFORMATION:
					if (innerState == 0)
					{
						// Same dictionary reset as the merge screen, leaving this layout as the
						// only cached one.
						layouts = new Dictionary<LAYOUT_TYPE, BaseLayout>();
						BaseLayout layout = MakeLayout(currState, new EquipmentInfoLayout(LayoutSharedData.equipmentSlotIndex_ID, player));
						layout.LerpIn();
						innerState = 1;
					}
					if (innerState == 1)
					{
						BaseLayout layout = GetLayout(currState);
						btnresult = layout.UpdateButtons(DeltaTime, player);
						HandleEquipmentInfoButtons(btnresult, player);
					}
					if (innerState == 2)
					{
						HandlePostStateInstructions(out closeOverlay);
					}
					break;
				case LAYOUT_TYPE.LEVELUPHERO:
					if (innerState == 0)
					{
						layouts = new Dictionary<LAYOUT_TYPE, BaseLayout>();
						BaseLayout layout = MakeLayout(currState, new HeroLevelUpLayout(player));
						layout.LerpIn();
						innerState = 1;
					}
					if (innerState == 1)
					{
						BaseLayout layout = GetLayout(currState);
						btnresult = layout.UpdateButtons(DeltaTime, player);
						HandleHeroLevelUpButtons(btnresult, player);
					}
					if (innerState == 2)
					{
						// Leaving a hero screen clears HeroSelectButtonManager.BlockAllInput after
						// the switch, whatever the next screen is.
						HandlePostStateInstructions(out closeOverlay);
						HeroSelectButtonManager.BlockAllInput = false;
					}
					break;
				case LAYOUT_TYPE.EVOLVEHERO:
					if (innerState == 0)
					{
						layouts = new Dictionary<LAYOUT_TYPE, BaseLayout>();
						BaseLayout layout = MakeLayout(currState, new HeroEvolveLayout());
						layout.LerpIn();
						innerState = 1;
					}
					if (innerState == 1)
					{
						BaseLayout layout = GetLayout(currState);
						btnresult = layout.UpdateButtons(DeltaTime, player);
						HandleHeroEvolveUpButtons(btnresult, player);
					}
					if (innerState == 2)
					{
						HandlePostStateInstructions(out closeOverlay);
						HeroSelectButtonManager.BlockAllInput = false;
					}
					break;
				case LAYOUT_TYPE.RECLAIMSTAMINAFORHACKSILVER:
					if (innerState == 0)
					{
						layouts = new Dictionary<LAYOUT_TYPE, BaseLayout>();
						// Same dictionary reset; HandleHackSilverToStamina sends a shortage
						// straight to the hack silver purchase screen.
						BaseLayout layout = MakeLayout(currState, new HackSilverForStaminaLayout(player));
						layout.LerpIn();
						innerState = 1;
					}
					if (innerState == 1)
					{
						BaseLayout layout = GetLayout(currState);
						btnresult = layout.UpdateButtons(DeltaTime, player);
						HandleHackSilverToStamina(btnresult, player);
					}
					if (innerState == 2)
					{
						HandlePostStateInstructions(out closeOverlay);
						HeroSelectButtonManager.BlockAllInput = false;
					}
					break;
			}
			return btnresult;
		}
	}
}
