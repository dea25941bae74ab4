/*
 * Manages the action buttons under a hero's detail panel in the recruitment screen. A select
 * button rides the top lerper, while level-up, evolve or a hero-soul target readout ride the
 * bottom lerper. PlayerTappedThisHero must run for each tapped hero first: it reads the player's
 * hero status and soul count to choose what shows, and places each item on vertical slots computed
 * in the constructor. UpdateHeroButtonManager then advances both lerpers and handles taps, and
 * DrawHeroButtonManager draws at the same drag offset. Tapping level-up or evolve sets the shared
 * static BlockAllInput and passes the cost to the premium currency manager.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Text;
using Localization = SEngine.Localization;

namespace FendeMex.TownMenu.Recruitment.Heroes.HeroButtons
{
	internal class HeroSelectButtonManager
	{
		/// <summary>
		/// Screen position of the select button, written during draw only while a town tutorial is
		/// active.
		/// </summary>
		internal static Vector2 LocationForrSelectButton;
		FendeMex.GenericUI.UITextButton SelectButton;
		FendeMex.GenericUI.UITextButton LevelUpButton;
		FendeMex.GenericUI.UITextButton EvolveButton;

		/// <summary>
		/// Both lerpers rest at this value to keep their buttons hidden. Drawing needs a value
		/// below 200 and clicks need exactly 0, so a button appears only as its lerp moves from 300
		/// toward 0.
		/// </summary>
		static float LerpTarget = 300f;
		/// <summary>
		/// Height, before screen-ratio scaling, that each visible button row adds to
		/// ExtraForDetailView.
		/// </summary>
		static float ButtonSize = 70f;

		LerpHandler_Float lerperTopButton;
		LerpHandler_Float lerperBottomButton;
		/// <summary>
		/// Extra height the detail view needs for the buttons. With a ratio multiplier of 1 it is
		/// 70 for a dead hero, and 70 or 140 for a found one, depending on the level-up button.
		/// </summary>
		public float ExtraForDetailView;
		bool CurrentlySelectedHeroIsShowing;
		/// <summary>
		/// Static, so one instance is shared by every manager, and each constructor replaces it.
		/// </summary>
		static SelectedText selectedText;
		int SelectedHeroIndex;
		int HSCost;

		/// <summary>
		/// Set when level-up or evolve is tapped; in this file only the constructor clears it.
		/// </summary>
		internal static bool BlockAllInput;
		internal static int SelectedJeroForLevellingUp;

		float YHeightForText;
		static Vector2 YPointButtonOne;
		static Vector2 YPointButtonTwo;

		bool UsingLevelUpButton;
		bool UsingEvolveButton;

		HeroSoulsTGT evolvetarget;

		/// <summary>
		/// Frame top plus the selected text height, plus 60 scaled when the soul target shows. It
		/// also widens the drag range in which evolve accepts taps.
		/// </summary>
		public float ExtraDrawHeight;

		public bool UsingSoulTarget;

		float HeightOfFrameTop;
		float SelectedTextHeight;
		float OneButtonHeight;

		public static float ExtraYForText;
		public static float YForInUseText;

		public HeroSelectButtonManager (float FramePositionY)
		{
			ExtraDrawHeight = 0;
			string ExtraString = "EVOLVE ";
			LevelUpButton = new FendeMex.GenericUI.UITextButton(ExtraString, SEngine.Sengine.UltraWideSreenDownardsMultiplier);
			LevelUpButton.SetText ("LEVEL+");
			EvolveButton = new FendeMex.GenericUI.UITextButton(ExtraString, Sengine.UltraWideSreenDownardsMultiplier);
			EvolveButton.SetText ("EVOLVE");
			YHeightForText = 280;
			// Starts from the text top and adds each scale-dependent part minus its unscaled base,
			// so with both multipliers at 1 the result equals TopOfTextPosition.
			YHeightForText = FendeMex.TownMenu.Recruitment.Heroes.HeroDetailView.HeroTextManager.TopOfTextPosition  - 0;
			YHeightForText -= 200 * Sengine.ScreenRatioUpwardsMultiplier.Y;
			YHeightForText += 200;
			YHeightForText += 600 * Sengine.UltraWideSreenUpwardsMultiplier;
			YHeightForText -= 600;
			float PositionButtonXOne = 405;
			PositionButtonXOne = FendeMex.TownMenu.Recruitment.Heroes.HeroDetailView.HeroTextManager.TopOfTextPosition  + 94;
			float LevelUpButtonAdditionalSize = 100;
			// Level-up sits at x 93 scaled by the ultra-wide multiplier; evolve takes that x and
			// scales it a second time.
			LevelUpButton.vLocation = new Vector2(10 * 9.3f * Sengine.UltraWideSreenDownardsMultiplier,0);
			EvolveButton.vLocation.X = LevelUpButton.vLocation.X * Sengine.UltraWideSreenDownardsMultiplier;

			SelectButton = new FendeMex.GenericUI.UITextButton(ExtraString, 1);
			SelectButton.SetText(Localization.Localization.GetText(1583));
			LevelUpButtonAdditionalSize = 100;
			PositionButtonXOne = FendeMex.TownMenu.Recruitment.Heroes.HeroDetailView.HeroTextManager.TopOfTextPosition  + 19;
			SelectButton.vLocation = new Vector2 (10 * 9.3f, PositionButtonXOne - (LevelUpButtonAdditionalSize + (LevelUpButtonAdditionalSize * Sengine.ScreenRatioUpwardsMultiplier.Y)));
			// Y derives from the frame position. For example, FramePositionY 100 with both
			// multipliers at 1 gives 230, then slot one at 290 and slot two at 350, one button
			// height (60) apart.
			SelectButton.vLocation.Y = FramePositionY + (130 * Sengine.ScreenRatioUpwardsMultiplier.Y * Sengine.UltraWideSreenDownardsMultiplier);
			YPointButtonOne.Y = (SelectButton.vLocation.Y + (60 * Sengine.ScreenRatioUpwardsMultiplier.Y * Sengine.UltraWideSreenDownardsMultiplier));
			YPointButtonTwo.Y = (YPointButtonOne.Y + (60 * Sengine.ScreenRatioUpwardsMultiplier.Y * Sengine.UltraWideSreenDownardsMultiplier));
			OneButtonHeight = (60 * Sengine.ScreenRatioUpwardsMultiplier.Y * Sengine.UltraWideSreenDownardsMultiplier);
			SelectButton.vLocation.X *= Sengine.UltraWideSreenDownardsMultiplier;

			// Both lerpers start at LerpTarget with LerpTarget as their target, so no button is
			// drawn or clickable until a hero is tapped.
			lerperTopButton = new LerpHandler_Float();
			lerperBottomButton = new LerpHandler_Float();
			lerperTopButton.SetLerp (true, LerpTarget, LerpTarget, 99f/33f, false);
			lerperBottomButton.SetLerp (true, LerpTarget, LerpTarget, 99f/33f, false);
			ExtraForDetailView = 0;
			BlockAllInput = false;

			selectedText = new SelectedText ();
			// Cached once because PlayerTappedThisHero adds it into ExtraDrawHeight on every tap.
			SelectedTextHeight = selectedText.GetHeight ();

			HeightOfFrameTop = 250;
			// With both multipliers at 1 this is TopOfTextPosition minus 10; the selected text and
			// soul target are drawn relative to it.
			HeightOfFrameTop = FendeMex.TownMenu.Recruitment.Heroes.HeroDetailView.HeroTextManager.TopOfTextPosition  - 10 * Sengine.ScreenRatioUpwardsMultiplier.Y;
			HeightOfFrameTop += 550 * Sengine.UltraWideSreenUpwardsMultiplier;
			HeightOfFrameTop -= 550;
		}

		/// <summary>
		/// Call this whenever a hero is tapped, before update or draw. It resets every per-hero
		/// flag and offset, then picks the visible buttons from the hero's collected state.
		/// </summary>
		public void PlayerTappedThisHero(int HeroIndex, Player player, HeroInfo.HSData hsdata)
		{
			SelectedJeroForLevellingUp = HeroIndex;
			ExtraForDetailView = 0;
			SelectedHeroIndex = HeroIndex;
			CurrentlySelectedHeroIsShowing = false;
			UsingLevelUpButton = false;
			UsingEvolveButton = false;
			ExtraYForText= 0;
			YForInUseText = 0;


			// Never-found heroes get no buttons: both lerpers stay at LerpTarget.
			if (player.herostatusinfo.herostatuses [HeroIndex].Getherocollectedstatus() == HeroCollectedState.NeverBeenFound) {
				lerperTopButton.SetLerp (true, LerpTarget, LerpTarget, 99f/33f, false);
				lerperBottomButton.SetLerp (true, LerpTarget, LerpTarget, 99f/33f, false);
			}
			else if (player.herostatusinfo.herostatuses [HeroIndex].Getherocollectedstatus() == HeroCollectedState.FoundAndDead) {
				// Dead heroes get only the top button, relabelled with text 1584 and set green,
				// plus one row of ExtraForDetailView.
				lerperTopButton.SetLerp (true, LerpTarget, 0, 99f/33f, false);
				SelectButton.SetText (Localization.Localization.GetText(1584));
				SelectButton.SetToGreen(true);
				lerperBottomButton.SetLerp (true, LerpTarget, LerpTarget, 99f/33f, false);
				ExtraForDetailView = ButtonSize * Sengine.ScreenRatioUpwardsMultiplier.Y;
			} else {

				// Level-up needs the hero to be ready and below the maximum ascension level.
				// Otherwise the bottom lerper is parked at LerpTarget, though a later branch can
				// still send it to 0.
				if (player.herostatusinfo.IsThisHeroReadyToLevelUp (HeroIndex) && player.herostatusinfo.herostatuses [HeroIndex].GetAsscensionLevel () < HeroInfo.HeroData.MaximumHeroLevel_StartsAtZero) {
					ExtraForDetailView = ButtonSize * Sengine.ScreenRatioUpwardsMultiplier.Y;
					UsingLevelUpButton = true;
					ExtraYForText += OneButtonHeight;
				} else {
					lerperBottomButton.SetLerp (true, LerpTarget, LerpTarget, 99f/33f, true);
				}
				// Both branches slide the top lerper to 0. For the primary hero, draw hides the
				// button and shows the selected text instead.
				if (HeroIndex == player.herostatusinfo.PrimarySelectedHeroID) {
					CurrentlySelectedHeroIsShowing = true;
					lerperTopButton.SetLerp (true, LerpTarget, 0f, 99f/33f, true);
				} else {
					lerperTopButton.SetLerp (true, LerpTarget, 0f, 99f/33f, true);
					SelectButton.SetText(Localization.Localization.GetText(1399));
					SelectButton.SetToGreen(false);
				}

				// Evolve is offered only when the player's hero souls cover the cost and the
				// hero's evolution level is 0.
				HSCost = hsdata.GetSSForEvolution ((HeroInfo.HEROTYPE)HeroIndex);
				if (HSCost <= player.inventory.GetHeroSouls(true)) {
					if (player.herostatusinfo.herostatuses[HeroIndex].GetEvolutionLevel() == 0) 
					{
						UsingEvolveButton = true;
						ExtraYForText += OneButtonHeight;
					}
				}

				UsingSoulTarget = false;
				// An unevolved hero the player cannot afford to evolve gets a soul target showing
				// the cost instead of the button.
				if (!UsingEvolveButton && player.herostatusinfo.herostatuses [HeroIndex].GetEvolutionLevel() == 0) {
					int EvolveSSCost = hsdata.GetSSForEvolution ((HeroInfo.HEROTYPE)HeroIndex);
					evolvetarget = new HeroSoulsTGT (EvolveSSCost);
					UsingSoulTarget = true;
				}

				// Level-up takes slot one when present; evolve and the soul target take slot one,
				// or slot two below level-up.
				if (UsingEvolveButton || UsingLevelUpButton || UsingSoulTarget) {
					lerperBottomButton.SetLerp (true, LerpTarget, 0f, 99f/33f, true);
					if (UsingLevelUpButton) {
						LevelUpButton.vLocation.Y = YPointButtonOne.Y;
					}
					if (UsingEvolveButton || UsingSoulTarget) {
						EvolveButton.vLocation.Y = YPointButtonOne.Y;
						if (UsingLevelUpButton) {
							EvolveButton.vLocation.Y = YPointButtonTwo.Y;
						}
						if (evolvetarget != null) {
							evolvetarget.vLocation.Y = EvolveButton.vLocation.Y;
						}
					}
				}
				// One row is always added here, so with multiplier 1 the total is 70 without
				// level-up and 140 with it.
				ExtraForDetailView += ButtonSize * Sengine.ScreenRatioUpwardsMultiplier.Y;
			}

			ExtraDrawHeight = HeightOfFrameTop;
			ExtraDrawHeight += SelectedTextHeight;
			if (UsingSoulTarget) {
				ExtraDrawHeight += (60 * Sengine.ScreenRatioUpwardsMultiplier.Y);
			}
		}

		/// <summary>
		/// Call this every frame after PlayerTappedThisHero. SelectedThisHeroIndex stays -1 unless
		/// the select button made this hero primary this frame.
		/// </summary>
		public void UpdateHeroButtonManager(Player player, float DeltaTime, float DetailViewDrag, out int SelectedThisHeroIndex)
		{
			SelectedThisHeroIndex = -1;
			// Set by the level-up view. It hides the bottom buttons by resetting that lerper, and
			// it is cleared here once handled.
			if (LevelUpView.LevelUpViewManager.HackTacularBoolForPostLevelUp) {
				lerperBottomButton.SetLerp (true, LerpTarget, LerpTarget, 99f/33f, false);
				LevelUpView.LevelUpViewManager.HackTacularBoolForPostLevelUp = false;
			}
			// Lerpers advance before the click checks, so a button becomes clickable in the same
			// frame its value reaches 0.
			lerperTopButton.UpdateLerpHandler (DeltaTime);
			lerperBottomButton.UpdateLerpHandler (DeltaTime);
			if (lerperTopButton.Value == 0) {
				// The select button accepts taps only while the detail view is dragged up by less
				// than 50; hit tests include the drag offset.
				if (DetailViewDrag > -50) {
					if (SelectButton.IsClicked(player.player.touchinput, new Vector2 (0, DetailViewDrag), 0f, 0f, false)) {
						// Tapping the select button does nothing when this hero is already
						// primary.
						if (!CurrentlySelectedHeroIsShowing) {
							player.herostatusinfo.SelectThisHeroForSinglePlayerBattle (SelectedHeroIndex);
							player.annalyicsSaveFlags.ClickedUseButtonOnHero ();
							SelectedThisHeroIndex = SelectedHeroIndex;
							CurrentlySelectedHeroIsShowing = true;
							lerperTopButton.SetLerp (true, LerpTarget, 0, 99f/33f, true);
						}
					}
				}
			}

				if (lerperBottomButton.Value == 0) {
					// Bottom buttons allow a larger drag of up to 100 before ignoring taps.
					if (DetailViewDrag > -100) {
						if (UsingLevelUpButton) {
							if (LevelUpButton.IsClicked(player.player.touchinput, new Vector2 (0, DetailViewDrag), 0f, 0f, false)) {
								BlockAllInput = true;
								// The cost loot list goes both to the level-up view and to the
								// premium currency manager.
								LevelUpView.LevelUpViewManager.GoldCostForLevelUp = Game1.levelupcosts.GetHeroLevelUpCostAsLootList (player, SelectedHeroIndex);
								PremiumCurrency.PremiumCurrencyManager.ActivatePremiumCurrencyManager (PremiumCurrency.IAPType.HeroLevelUp, Game1.levelupcosts.GetHeroLevelUpCostAsLootList (player, SelectedHeroIndex));
							}
						}
					}
					if (UsingEvolveButton) {
						// Evolve's drag limit is widened by ExtraDrawHeight.
						if (DetailViewDrag + ExtraDrawHeight > -100) {
							if (EvolveButton.IsClicked(player.player.touchinput, new Vector2 (0, DetailViewDrag), 0f, 0f, false)) {
								BlockAllInput = true;
								// Hero id and soul cost are stored for the level-up view, and a
								// loot list holding HSCost hero souls goes to the premium currency
								// manager.
								LevelUpView.LevelUpViewManager.HeroIDForEvolve = SelectedHeroIndex;
								LevelUpView.LevelUpViewManager.CostInHSForEvolve = HSCost;
								LootUsage.LootList ll = new LootUsage.LootList (true);
								ll.AddLootEntry (LootUsage.LootType.heroSoul, HSCost);
								PremiumCurrency.PremiumCurrencyManager.ActivatePremiumCurrencyManager (PremiumCurrency.IAPType.HeroEvolve, ll);
							}
						}
					}
				}
		}
		/// <summary>
		/// Buttons shift left by their lerper value, so at 0 they sit at their own location, and at
		/// 200 or more they are not drawn.
		/// </summary>
		public void DrawHeroButtonManager(SpriteBatch pointspritebatch, Vector2 Offset, float DetailViewDrag = 0)
		{
			Offset.Y += DetailViewDrag;
			if (lerperTopButton.Value < 200) {
				if (!CurrentlySelectedHeroIsShowing) {
					SelectButton.DrawButton (pointspritebatch, Offset + new Vector2 (-lerperTopButton.Value, 0), 1f);
					if (TutorialSystem.TownMenuTutorial.TownTutorialManager.activetowntutorial != TutorialSystem.TownMenuTutorial.ActiveTownTutorial.None) {
						LocationForrSelectButton = SelectButton.vLocation + Offset + new Vector2(-lerperTopButton.Value);
					}
				}
			}
			if (lerperBottomButton.Value < 200) {
				if (UsingLevelUpButton) {
					LevelUpButton.DrawButton (pointspritebatch, Offset + new Vector2 (-lerperBottomButton.Value, YForInUseText), 1f);
				}
			}
			// The selected text follows the top lerper and sits at HeightOfFrameTop.
			if (CurrentlySelectedHeroIsShowing) {
				selectedText.DrawSelectedText (pointspritebatch, Offset + new Vector2(-lerperTopButton.Value,HeightOfFrameTop));
			}
			if (lerperBottomButton.Value < 200) {
				// Evolve button and soul target share a slot; the button is drawn when both flags
				// are set.
				if (UsingEvolveButton) {
					EvolveButton.DrawButton (pointspritebatch, Offset + new Vector2 (-lerperBottomButton.Value, YForInUseText), 1f);
				} else if (UsingSoulTarget) {

					// The target's own y is cleared, so its vertical position comes only from the
					// offset: frame top plus selected text height.
					evolvetarget.vLocation.Y = 0;
					evolvetarget.DrawHeroSoulsTGT (pointspritebatch, Offset + new Vector2(-lerperBottomButton.Value, HeightOfFrameTop + SelectedTextHeight + YForInUseText));
				}
			}

		}
	}
	/// <summary>
	/// Shows the hero-soul cost of evolving: a soul icon with localized text 1580 and the count, so
	/// 50 becomes "50 HS".
	/// </summary>
	internal class HeroSoulsTGT : GameObject
	{
		string TextToWrite;
		string TextToWriteTwo;
		FendeMex.GenericUI.HeroSouls.HeroSoulObject herosouls;
		GameObject TextObj;
		Vector2 Extra;
		public HeroSoulsTGT(int CNT)
		{
			float TextScale =  GameFlags.GetNewTextSize();
			vLocation.X = 25;
			herosouls = new FendeMex.GenericUI.HeroSouls.HeroSoulObject(true);
			TextObj = new GameObject ();
			TextObj.SetAllColours (GenericUI.ColourData.GreyBrownTextColour);
			TextObj.scale = TextScale;
			TextToWrite = Localization.Localization.GetText(1580);
			TextToWriteTwo = (CNT).ToString() + " HS";
			Extra = new Vector2 (0, 6);
			// With both multipliers at 1 this is -20.
			TextObj.vLocation.Y = -20 + ((80 * Sengine.ScreenRatioUpwardsMultiplier.Y * Sengine.UltraWideSreenDownardsMultiplier) - 80);
		}

		/// <summary>
		/// Empty; nothing in this class animates.
		/// </summary>
		public void UpdateHeroSoulsTGT(float DeltaTime)
		{
		}

		/// <summary>
		/// With a ratio multiplier of 1, the offset moves down 20 and the icon sits at y 10. The
		/// two lines, shifted 20 right, land at y -14 and 11 after adding the fixed 6 from Extra.
		/// </summary>
		public void DrawHeroSoulsTGT(SpriteBatch pointspritebatch, Vector2 Offset)
		{
			Offset.Y += 20f * Sengine.ScreenRatioUpwardsMultiplier.Y;
			herosouls.SetDrawOriginToCentre ();
			herosouls.vLocation.Y = 10f * Sengine.ScreenRatioUpwardsMultiplier.Y;
			herosouls.DrawHeroSoulObject (pointspritebatch, Offset + vLocation);
			Offset.X += 20f;
			Vector2 ExtraWithSC = new Vector2(0, herosouls.vLocation.Y - (30f * Sengine.ScreenRatioUpwardsMultiplier.Y));
			TextFunctions.DrawTextWithDropShadow (TextToWrite, TextObj.scale, vLocation + Offset + Extra + ExtraWithSC, TextObj.GetColour(), TextObj.fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch);
			ExtraWithSC = new Vector2(0, herosouls.vLocation.Y - (5f * Sengine.ScreenRatioUpwardsMultiplier.Y));
			TextFunctions.DrawTextWithDropShadow (TextToWriteTwo, TextObj.scale, vLocation + Offset + Extra + ExtraWithSC, TextObj.GetColour(), TextObj.fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch);
		}
	}

	/// <summary>
	/// Fixed paragraph (text 2744) drawn under the frame for the hero that is already primary.
	/// </summary>
	internal class SelectedText
	{
		ParagraphTeletext TextField;
		public SelectedText()
		{
			float TextSize = GameFlags.GetNewTextSize();

			TextField = new ParagraphTeletext (false);
			// Line width is measured from 16 X characters, and the text is drawn grey-brown at
			// half strength.
			TextField.SetUpParagraph (new Vector2(10,0), 0, AssetContainer.RevisedPixelFont, TextSize, Localization.Localization.GetText(2744), "XXXXXXXXXXXXXXXX", false, false, 2, 1, false, -1);
			TextField.linemaker.OverwriteLineSpace (8);
			TextField.linemaker.SetAllColours (GenericUI.ColourData.GreyBrownTextColour * 0.5f);
			// Completed here; the class has no update method, so the paragraph is always drawn in
			// this final state.
			TextField.AutoCompleteParagraph ();
		}
		public float GetHeight()
		{
			return TextField.linemaker.calculatTotalHeight ();
		}
		public void DrawSelectedText(SpriteBatch pointspritebatch, Vector2 Offset)
		{
			TextField.DrawParagraphTeletext (AssetContainer.RevisedPixelFont, pointspritebatch, Offset, false);
		}
	}
}
