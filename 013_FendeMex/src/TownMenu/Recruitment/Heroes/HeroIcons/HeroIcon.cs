/*
 * Builds and runs one hero's tile on the recruitment grid: a frame, a portrait, a row of stars and
 * optional overlays layered over them. The overlays cover new, ready to level up, skill, selected
 * status and the reveal animation. The first constructor reads the player's status for the hero
 * and passes it to SetUp, which can be called again later to refresh the same tile. The view-mode
 * calls (siege tower, PVP army assignment, above max seats) adjust the tile after that. Each frame
 * the owner calls UpdateHeroIcon, which hit-tests a released tap against the frame and selects the
 * tile, then DrawHeroIcon and, in reveal screens, PostDrawHeroIconForReveal.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.TownMenu.Recruitment.Heroes.HeroIcons
{
	internal class HeroIcon
	{
		public Vector2 vLocation;

		private HeroPortrait heroportrait;

		public HeroIconFrame iconframe;

		private HeroIconStarContainer herostarcontainer;

		public HeroInfo.HEROTYPE herotype;

		public bool Selected;

		private bool IsForBeachBattle;

		private bool HeroHasBeenUnlocked;

		private bool IsCurrentlyAGhost;

		private MapViewer.Icons.NewRelicReveal newrelicreveal;

		private bool ShowingIsNew;

		private bool ShowingNewHeroFoundReveal;

		private bool IsRevealView;

		public bool ShowingLevelUp;

		private WeaponsAssignment.WeaponsRack.NewWeaponFoundIcon CanLevelUpIcon;

		public bool IsNewHero;

		private WeaponsAssignment.WeaponsRack.NewWeaponFoundIcon IsNewHeroIcon;

		public bool SHowingSelectedStatus;

		public HeroSelectedStatus selectedstatusicon;

		private bool isAtFullLevel_CanNotLevelEverAgain;

		private bool DrawXPLevel;

		private int CurrentXPSubLevel;

		public bool CanBeEvolved;

		private bool IsForPVPArmy_andIsUnnasigned;

		public bool UseMaxBoatSeatForTextDraw;

		private LandBattleSkillIcon skillicon;

		private bool IsDrawingSkillIcon;

		private bool IsLocked;

		private bool IsSiegeTowerView;

		/// <summary>
		/// IsRevealView and IsForBeachBattle are stored before SetUp runs because SetUp reads these
		/// fields, not its own arguments. The portrait must exist before SetUp, since SetUp may
		/// blacken it or tint it as a ghost. IsLocked is fixed here from the NeverBeenFound status
		/// and is not recomputed by later SetUp calls.
		/// </summary>
		public HeroIcon(HeroInfo.HEROTYPE _herotype, Player player, bool _IsForBeachBattle = false, bool _IsRevealView = false, bool IsReadyToLevelUp = false, EVOLUTIONTYPE evotype = EVOLUTIONTYPE.None, bool ScaleDownForUltraWide = false)
		{
			this.IsRevealView = _IsRevealView;
			this.UseMaxBoatSeatForTextDraw = false;
			this.IsForBeachBattle = _IsForBeachBattle;
			this.Selected = false;
			this.herotype = _herotype;
			this.heroportrait = new HeroPortrait(this.herotype, evotype);
			this.CanBeEvolved = false;
			this.IsLocked = (player.herostatusinfo.herostatuses[(int)_herotype].Getherocollectedstatus() == HeroCollectedState.NeverBeenFound);
			this.iconframe = new HeroIconFrame(evotype, ScaleDownForUltraWide);
			this.SetUp(_herotype, player, _IsForBeachBattle, _IsRevealView, IsReadyToLevelUp);
			this.IsDrawingSkillIcon = false;
		}

		/// <summary>
		/// A tile that is not in the skill slot drops to half alpha and half of the frame's target
		/// colour, and its skill icon is greyed. A tile in the skill slot instead switches the
		/// frame to the power artwork.
		/// </summary>
		public void SetUpForSiegeTowerSkill(bool IsSkillSlot)
		{
			if (!IsSkillSlot)
			{
				this.iconframe.SetAlpha(0.5f);
				this.iconframe.SetAllColours(this.iconframe.fTargetRed * 0.5f, this.iconframe.fTargetGreen * 0.5f, this.iconframe.fTargetBlue * 0.5f);
				if (this.IsDrawingSkillIcon)
				{
					this.skillicon.SetAllColours(0.5f, 0.5f, 0.5f);
					return;
				}
			}
			else
			{
				this.iconframe.SetUpForPower();
			}
		}

		/// <summary>
		/// Marks the tile for the siege tower screen so that later SetUp calls stop before the
		/// selected-status step. It also hides the new and selected overlays and, for found heroes
		/// only, picks a land battle skill to show.
		/// </summary>
		public void SetUpForSiegeTowerView()
		{
			this.IsSiegeTowerView = true;
			this.ShowingIsNew = false;
			this.SHowingSelectedStatus = false;
			if (this.IsLocked)
			{
				return;
			}
			HeroInfo.HeroInfoPack heroInfo = HeroInfo.HeroData.GetHeroInfo(this.herotype);
			// The condition requires IsDrawingSkillIcon to be false, so only the first active land
			// battle skill outside the five excluded ones gets an icon; later matches are ignored.
			for (int i = 0; i < heroInfo.heroskills.Count; i++)
			{
				if (HeroInfo.HeroSpecials.HeroSpecialsLandBattle.IsThisHeroSkillALandBattleSkill(heroInfo.heroskills[i].heroskill) && !this.IsDrawingSkillIcon && heroInfo.heroskills[i].heroskill != HeroInfo.HEROSKILL.LightningSpecialAttack_LB && heroInfo.heroskills[i].heroskill != HeroInfo.HEROSKILL.VikingRespawn__VIKINGPARTICLES_LB && heroInfo.heroskills[i].heroskill != HeroInfo.HEROSKILL.GodOfWealthbetterGoldLootDrop && heroInfo.heroskills[i].heroskill != HeroInfo.HEROSKILL.GodOfArmies_AddPercentageToRecruits_LB && heroInfo.heroskills[i].heroskill != HeroInfo.HEROSKILL.EarnPercentMoreResources_LB && !HeroInfo.HeroSpecials.HeroSpecialsLandBattle.IsThisHeroSkillPassiveLandBattle(heroInfo.heroskills[i].heroskill))
				{
					this.skillicon = new LandBattleSkillIcon(heroInfo.heroskills[i].heroskill);
					this.IsDrawingSkillIcon = true;
				}
			}
		}

		/// <summary>
		/// Builds a placeholder tile with only a frame; portrait and stars stay null, and
		/// UpdateHeroIcon and DrawHeroIcon skip them when the flag passed here is true.
		/// </summary>
		public HeroIcon(bool _IsForPVPArmy_andIsUnnasigned, bool ScaleDownForUltraWide = false)
		{
			this.iconframe = new HeroIconFrame(EVOLUTIONTYPE.None, ScaleDownForUltraWide);
			this.IsForPVPArmy_andIsUnnasigned = _IsForPVPArmy_andIsUnnasigned;
		}

		/// <summary>
		/// Fades the portrait to 0.3 alpha and switches the level text to "Buy Seat". The null
		/// check lets this run on placeholder tiles. UpdateHeroIcon then sets the alpha to 0.7 on
		/// each later update.
		/// </summary>
		public void SetAboveMaxSeats()
		{
			this.UseMaxBoatSeatForTextDraw = true;
			if (this.heroportrait != null)
			{
				this.heroportrait.fAlpha = 0.3f;
			}
		}

		public void DeactivateFloatingOverlays()
		{
			this.ShowingNewHeroFoundReveal = false;
			this.ShowingLevelUp = false;
			this.ShowingIsNew = false;
		}

		/// <summary>
		/// Recomputes the tile from the player's current status for the hero. The overlay and level
		/// flags are cleared first so a second call does not keep overlays from an earlier state.
		/// </summary>
		public void SetUp(HeroInfo.HEROTYPE _herotype, Player player, bool _IsForBeachBattle = false, bool _IsRevealView = false, bool IsReadyToLevelUp = false)
		{
			this.ShowingNewHeroFoundReveal = false;
			this.ShowingLevelUp = false;
			this.ShowingIsNew = false;
			this.DrawXPLevel = false;
			this.isAtFullLevel_CanNotLevelEverAgain = false;
			// A hero counts as unlocked once it has been found, unless it is still waiting for
			// transfer.
			if (player.herostatusinfo.herostatuses[(int)_herotype].Getherocollectedstatus() != HeroCollectedState.NeverBeenFound && player.herostatusinfo.herostatuses[(int)_herotype].Getherocollectedstatus() != HeroCollectedState.FoundWaitingForTransfer)
			{
				this.HeroHasBeenUnlocked = true;
				this.DrawXPLevel = true;
				// The stored sub level starts at zero and is shown one-based, so a stored 0 is
				// drawn as "Lv 1".
				this.CurrentXPSubLevel = player.herostatusinfo.herostatuses[(int)_herotype].SubAssencion_XPLevel + 1;
				if (player.herostatusinfo.herostatuses[(int)_herotype].GetAsscensionLevel() >= HeroInfo.HeroData.MaximumHeroLevel_StartsAtZero)
				{
					this.isAtFullLevel_CanNotLevelEverAgain = true;
				}
			}
			if (player.herostatusinfo.herostatuses[(int)_herotype].Getherocollectedstatus() == HeroCollectedState.FoundAndDead || player.herostatusinfo.herostatuses[(int)_herotype].Getherocollectedstatus() == HeroCollectedState.WaitingForReincarnationAfterRefinding)
			{
				this.IsCurrentlyAGhost = true;
			}
			// In a reveal view, a hero waiting for transfer stays locked and plays the new-hero
			// reveal instead.
			if (player.herostatusinfo.herostatuses[(int)_herotype].Getherocollectedstatus() == HeroCollectedState.FoundWaitingForTransfer && this.IsRevealView)
			{
				this.HeroHasBeenUnlocked = false;
				this.ShowingNewHeroFoundReveal = true;
			}
			// Beach battle tiles never get the black locked portrait, and the ghost tint applies
			// only when the locked branch did not run.
			if (!this.HeroHasBeenUnlocked && !this.IsForBeachBattle)
			{
				this.heroportrait.SetLocked();
			}
			else if (this.IsCurrentlyAGhost)
			{
				this.heroportrait.SetToGhost();
			}
			// The star row is rebuilt on each call so it follows the current ascension level.
			this.herostarcontainer = new HeroIconStarContainer(player, this.herotype, this.HeroHasBeenUnlocked);
			if (this.ShowingNewHeroFoundReveal)
			{
				this.newrelicreveal = new MapViewer.Icons.NewRelicReveal(this.heroportrait, false);
			}
			if (IsReadyToLevelUp)
			{
				this.ShowingLevelUp = true;
				this.CanLevelUpIcon = new WeaponsAssignment.WeaponsRack.NewWeaponFoundIcon(WeaponsAssignment.WeaponsRack.ICONTYPE.HeroIsReadyToLevelUp);
			}
			if (player.herostatusinfo.herostatuses[(int)_herotype].IsNew)
			{
				this.ShowingIsNew = true;
				this.IsNewHeroIcon = new WeaponsAssignment.WeaponsRack.NewWeaponFoundIcon(WeaponsAssignment.WeaponsRack.ICONTYPE.NewHero);
			}
			// Siege tower tiles keep no selected status, so the primary and PVP checks below are
			// skipped.
			if (this.IsSiegeTowerView)
			{
				return;
			}
			this.SHowingSelectedStatus = false;
			if ((int)_herotype == player.herostatusinfo.PrimarySelectedHeroID)
			{
				this.SetAsSelectedPrimaryHero(true);
			}
			// Negative entries in HeroesForPVP are skipped. A matching entry reuses any existing
			// status icon, which may already carry the primary-hero mark, and adds the PVP mark.
			for (int i = 0; i < player.herostatusinfo.HeroesForPVP.Count; i++)
			{
				if (player.herostatusinfo.HeroesForPVP[i] > -1 && (int)_herotype == player.herostatusinfo.HeroesForPVP[i])
				{
					if (this.selectedstatusicon == null)
					{
						this.selectedstatusicon = new HeroSelectedStatus(false);
					}
					this.SHowingSelectedStatus = true;
					this.selectedstatusicon.SetForPVPPlayerSelected();
				}
			}
		}

		/// <summary>
		/// On the PVP army screen, heroes already showing a selected status fade to 0.25 alpha and
		/// the rest are drawn fully. The new and level-up overlays are turned off.
		/// </summary>
		public void AdditionSetUpForPVPArmyAssignmentScreen()
		{
			if (this.SHowingSelectedStatus)
			{
				this.heroportrait.SetAlpha(0.25f);
			}
			else
			{
				this.heroportrait.SetAlpha(1f);
			}
			this.ShowingIsNew = false;
			this.ShowingLevelUp = false;
		}

		/// <summary>
		/// Selecting always replaces the status icon with a fresh single-player one. Deselecting
		/// keeps the status visible when the icon also shows the multiplayer mark, clearing only
		/// its single-player part; otherwise the status is hidden.
		/// </summary>
		public void SetAsSelectedPrimaryHero(bool IsSelect = true)
		{
			if (IsSelect)
			{
				this.SHowingSelectedStatus = true;
				this.selectedstatusicon = new HeroSelectedStatus(false);
				this.selectedstatusicon.SetForSinglePlayerSelected();
				return;
			}
			if (this.selectedstatusicon != null)
			{
				if (this.selectedstatusicon.ShowingMultiPlayer)
				{
					this.selectedstatusicon.ShowingSinglePlayer = false;
					return;
				}
				this.SHowingSelectedStatus = false;
				return;
			}
			else
			{
				this.SHowingSelectedStatus = false;
			}
		}

		/// <summary>
		/// Returns true when a released tap inside the parent frame lands on this tile's frame. The
		/// tile is then selected, and the caller decides which other tiles to deselect.
		/// </summary>
		public bool UpdateHeroIcon(Vector2 Offset, SEngine.Input.TouchInput touchinput, float DeltaTime, bool TouchIsInFrame)
		{
			if (!this.IsForPVPArmy_andIsUnnasigned)
			{
				this.herostarcontainer.UpdateHeroStars();
				this.heroportrait.UpdateHeroPortrait(DeltaTime);
			}
			bool result = false;
			// A negative X in the first release slot is treated as no tap. The hit box is centred
			// at Offset plus vLocation and sized by the frame rectangle times its current scale.
			if (TouchIsInFrame && touchinput.ReleaseTapArray[0].X >= 0f)
			{
				result = MathStuff.CheckPointCollision(true, Offset + this.vLocation, this.iconframe.scale, iconframe.DrawRect.Width, iconframe.DrawRect.Height, touchinput.ReleaseTapArray[0]);
			}
			if (result)
			{
				this.SelectNow();
			}
			// The frame is updated after SelectNow so that a new selection's pop animation starts
			// on the same frame.
			this.iconframe.UpdateHeroIconFrame(DeltaTime);
			if (this.ShowingLevelUp)
			{
				this.CanLevelUpIcon.UpdateNewWeaponFoundIcon(DeltaTime);
			}
			if (this.ShowingIsNew)
			{
				this.IsNewHeroIcon.UpdateNewWeaponFoundIcon(DeltaTime);
			}
			if (this.UseMaxBoatSeatForTextDraw && this.heroportrait != null)
			{
				this.heroportrait.fAlpha = 0.7f;
			}
			return result;
		}

		public void CheckEvolutionStatus(EVOLUTIONTYPE evoutiontype)
		{
			this.iconframe.SetEvolution(evoutiontype);
			this.heroportrait.CheckEvolutionStatusOfResetIcons(evoutiontype);
		}

		public void SelectNow()
		{
			this.iconframe.Select();
			this.Selected = true;
		}

		public void CancelIsNew()
		{
			this.ShowingIsNew = false;
		}

		/// <summary>
		/// Only one of the new and level-up overlays animates here, with the new overlay taking
		/// priority; the reveal animation runs alongside either.
		/// </summary>
		public void UpdateForReveal(float DeltaTime)
		{
			if (this.ShowingIsNew)
			{
				this.IsNewHeroIcon.UpdateNewWeaponFoundIcon(DeltaTime);
			}
			else if (this.ShowingLevelUp)
			{
				this.CanLevelUpIcon.UpdateNewWeaponFoundIcon(DeltaTime);
			}
			if (this.ShowingNewHeroFoundReveal)
			{
				this.newrelicreveal.UpdateNewRelicReveal(DeltaTime);
			}
		}

		/// <summary>
		/// Only a selected frame is reset to its base scale, so calling this on every other tile
		/// after a tap leaves unselected tiles untouched.
		/// </summary>
		public void Deselect()
		{
			if (this.Selected)
			{
				this.Selected = false;
				this.iconframe.Deselect();
			}
		}

		/// <summary>
		/// Draws in layers: frame, portrait, stars, then at most one corner overlay in the order
		/// new, skill icon, level up (not at max level). The selected status and the level text
		/// come last. Placeholder tiles draw only the frame.
		/// </summary>
		public void DrawHeroIcon(SpriteBatch pointspritebatch, Vector2 Offset)
		{
			Offset += this.vLocation;
			this.iconframe.DrawHeroIconFrame(pointspritebatch, Offset);
			if (!this.IsForPVPArmy_andIsUnnasigned)
			{
				this.heroportrait.DrawHeroPortrait(pointspritebatch, Offset);
				this.herostarcontainer.DrawHeroStars(pointspritebatch, Offset);
				if (this.ShowingIsNew)
				{
					this.IsNewHeroIcon.DrawNewWeaponFoundIcon(pointspritebatch, Offset);
				}
				else if (this.IsDrawingSkillIcon)
				{
					this.skillicon.DrawSkillIcon(Offset, pointspritebatch);
				}
				else if (this.ShowingLevelUp && !this.isAtFullLevel_CanNotLevelEverAgain)
				{
					this.CanLevelUpIcon.DrawNewWeaponFoundIcon(pointspritebatch, Offset);
				}
				if (this.SHowingSelectedStatus)
				{
					this.selectedstatusicon.DrawHeroSelectedStatus(pointspritebatch, Offset);
				}
				if (this.DrawXPLevel)
				{
					// Later assignments win, so "max" overrides "Buy Seat", which overrides the
					// level number.
					string text = "Lv " + this.CurrentXPSubLevel.ToString();
					if (this.UseMaxBoatSeatForTextDraw)
					{
						text = "Buy Seat";
					}
					if (this.isAtFullLevel_CanNotLevelEverAgain)
					{
						text = "max";
					}
					// The text sits 43 units left of the tile centre and 43 screen-ratio-scaled
					// units above it.
					SEngine.TextFunctions.DrawTextWithDropShadow(text, 2f, new Vector2(-43f, -43f * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y) + Offset, Color.White, 0.6f, AssetContainer.RevisedPixelFont, pointspritebatch, false, false);
				}
			}
		}

		/// <summary>
		/// This runs in a separate pass after every tile is drawn, so the reveal animation lies
		/// over neighbouring tiles.
		/// </summary>
		public void PostDrawHeroIconForReveal(SpriteBatch pointspritebatch, Vector2 Offset)
		{
			Offset += this.vLocation;
			if (this.ShowingNewHeroFoundReveal)
			{
				this.newrelicreveal.DrawNewRelicReveal(pointspritebatch, Offset, AssetContainer.PeopleSheet, false);
			}
		}
	}
}
