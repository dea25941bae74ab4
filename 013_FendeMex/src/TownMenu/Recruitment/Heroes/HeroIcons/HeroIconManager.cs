/*
 * Builds and drives the grid of hero tiles on the recruitment screen. The constructor creates one
 * HeroIcon per hero in store display order and lays them out five per row. It also reports the
 * heights of the first level-up hero and the first new hero, and the total grid height used for
 * scrolling. Each frame, UpdateHeroIconManager either applies a pending auto-selection or updates
 * every tile and reports the tapped hero type, deselecting the others. DrawHeroIconManager then
 * draws the on-screen tiles, with a second pass for reveal overlays. ResetHeroIcons and
 * CheckEvolutionIcons refresh the existing tiles in place after the player's state changes.
 */
using System;
using System.Collections.Generic;
using SEngine;
using FendeMex.TownMenu.MapViewer.Icons;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.TownMenu.Recruitment.Heroes.HeroIcons
{
	internal class HeroIconManager
	{
		/// <summary>
		/// HeightOfFirstNew and HeightOfFirstUpgrade stay -1 when no hero qualifies. A null hsdata
		/// is replaced by a new instance, which the caller receives back through ref.
		/// </summary>
		public HeroIconManager(Player player, float _ParentScale, bool _IsForReveal, ref HeroInfo.HSData hsdata, out float HeightOfFirstNew, out float HeightOfFirstUpgrade, bool _IsForHeroPartyPVPAssignment, bool IsForLandBattleSiegeTower)
		{
			this.AutoSelectThisHero = -1;
			this.IsForHeroPartyPVPAssignment = _IsForHeroPartyPVPAssignment;
			this.ParentScale = _ParentScale;
			HeightOfFirstUpgrade = -1f;
			HeightOfFirstNew = -1f;
			// TopLeftOffset is static but rebuilt on every construction, so its Y is scaled by the
			// screen ratio once each time rather than compounding.
			HeroIconManager.TopLeftOffset = new Vector2(60f, 64f);
			HeroIconManager.TopLeftOffset.Y = HeroIconManager.TopLeftOffset.Y * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y;
			this.IsForReveal = _IsForReveal;
			this.heroicons = new List<HeroIcon>();
			int column = 0;
			int iconsPerRow = 5;
			int row = 0;
			float columnWidth = -1f;
			float iconHeight = -1f;
			float rowSpacing = 12f;
			if (hsdata == null)
			{
				hsdata = new HeroInfo.HSData();
			}
			List<int> heroDisplayIndexesForStore = HeroInfo.HeroData.GetHeroDisplayIndexesForStore(player);
			for (int i = 0; i < heroDisplayIndexesForStore.Count; i++)
			{
				EVOLUTIONTYPE evotype = this.GetEvoType(player, heroDisplayIndexesForStore[i], hsdata);
				// The level-up and IsNew checks use the same display-order hero id as the icon.
				HeroIcon heroIcon = new HeroIcon((HeroInfo.HEROTYPE)heroDisplayIndexesForStore[i], player, false, this.IsForReveal, player.herostatusinfo.herostatuses[heroDisplayIndexesForStore[i]].CheckIsreadyToLevelUp(heroDisplayIndexesForStore[i]), evotype, false);
				if (IsForLandBattleSiegeTower)
				{
					heroIcon.SetUpForSiegeTowerView();
				}
				// Column width and icon height are taken from the first tile and reused for all
				// tiles; the column width is the zone width times ParentScale, split into five
				// columns.
				if (columnWidth < 0f)
				{
					columnWidth = TownMenu.Recruitment.WeaponsAssignment.WeaponsRack.ReservedWepaonsGrid.WeaponsInReserveManager.WidthOfZone * this.ParentScale / iconsPerRow;
					iconHeight = heroIcon.iconframe.DrawRect.Height * heroIcon.iconframe.scale;
				}
				// Tiles are placed by their centre. For example, with a ratio of 1, an icon height
				// of 100 and a column width of 80, the tile at column 1, row 2 lands at x = 60 +
				// 40 + 80 = 180 and y = 64 + 12 + 50 + 2 × 112 = 350.
				heroIcon.vLocation = HeroIconManager.TopLeftOffset + new Vector2(columnWidth * 0.5f + column * columnWidth, rowSpacing + iconHeight * 0.5f + row * (rowSpacing + iconHeight) * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y);
				if (HeightOfFirstUpgrade == -1f && heroIcon.ShowingLevelUp)
				{
					HeightOfFirstUpgrade = heroIcon.vLocation.Y;
				}
				if (HeightOfFirstNew == -1f && player.herostatusinfo.herostatuses[heroDisplayIndexesForStore[i]].IsNew)
				{
					HeightOfFirstNew = heroIcon.vLocation.Y;
				}
				column++;
				if (column == iconsPerRow)
				{
					column = 0;
					row++;
				}
				// Overlays are switched off only after the heights above were recorded, so the PVP
				// screen still gets those heights.
				if (this.IsForHeroPartyPVPAssignment)
				{
					heroIcon.DeactivateFloatingOverlays();
				}
				this.heroicons.Add(heroIcon);
			}
			// row ends as the index after the last filled row, so 7 tiles give row 1 and a height
			// of three rows. With no tiles, iconHeight stays -1 and the height is 22 times the
			// ratio.
			this.FullheightOfAllIcons = (row + 2) * (rowSpacing + iconHeight) * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y;
		}

		/// <summary>
		/// Returns None for a negative index or a hero never found. A found hero at evolution level
		/// 0 can evolve once the hero souls held reach the hsdata cost, and any other evolution
		/// level counts as level one. Any exception in these lookups yields None.
		/// </summary>
		private EVOLUTIONTYPE GetEvoType(Player player, int HeroIndex, HeroInfo.HSData hsdata)
		{
			EVOLUTIONTYPE result = EVOLUTIONTYPE.None;
			try
			{
				if (HeroIndex >= 0 && player.herostatusinfo.herostatuses[HeroIndex].Getherocollectedstatus() != HeroCollectedState.NeverBeenFound)
				{
					if (player.herostatusinfo.herostatuses[HeroIndex].GetEvolutionLevel() == 0)
					{
						if (player.inventory.GetHeroSouls(true) >= hsdata.GetSSForEvolution((HeroInfo.HEROTYPE)HeroIndex))
						{
							result = EVOLUTIONTYPE.CanEvolveToLevelone;
						}
					}
					else
					{
						result = EVOLUTIONTYPE.IsLevelOne;
					}
				}
			}
			catch
			{
			}
			return result;
		}

		/// <summary>
		/// Records the last tile showing the single-player selected mark for the next
		/// UpdateHeroIconManager and returns its Y, or 0 when no tile has that mark.
		/// </summary>
		public float AutoSelectActiveHero(Player player)
		{
			float result = 0f;
			for (int i = 0; i < this.heroicons.Count; i++)
			{
				if (this.heroicons[i].SHowingSelectedStatus && this.heroicons[i].selectedstatusicon.ShowingSinglePlayer)
				{
					this.AutoSelectThisHero = i;
					result = this.heroicons[i].vLocation.Y;
				}
			}
			return result;
		}

		/// <summary>
		/// Icons are reset in place, each keeping its own hero type.
		/// </summary>
		public void ResetHeroIcons(Player player, bool ResetForPVPArmyAssignment = false)
		{
			for (int i = 0; i < this.heroicons.Count; i++)
			{
				int heroType = (int)this.heroicons[i].herotype;
				this.heroicons[i].SetUp((HeroInfo.HEROTYPE)heroType, player, false, this.IsForReveal, player.herostatusinfo.herostatuses[heroType].CheckIsreadyToLevelUp(heroType));
				if (ResetForPVPArmyAssignment)
				{
					this.heroicons[i].AdditionSetUpForPVPArmyAssignmentScreen();
				}
			}
		}

		public void CheckEvolutionIcons(Player player, HeroInfo.HSData hsdata)
		{
			if (hsdata == null)
			{
				hsdata = new HeroInfo.HSData();
			}
			for (int i = 0; i < this.heroicons.Count; i++)
			{
				EVOLUTIONTYPE evoutiontype = this.GetEvoType(player, (int)this.heroicons[i].herotype, hsdata);
				this.heroicons[i].CheckEvolutionStatus(evoutiontype);
			}
		}

		public void UpdateHeroIconManager(SEngine.Input.TouchInput touchinput, Vector2 ParentFramePosition, float DeltaTime, bool TouchIsInFrame, HeroInfo.HSData hsdata, out HeroInfo.HEROTYPE PressedThisHeroType, Player player)
		{
			// While this flag is set, each update resets the camera and rebuilds every tile from
			// the player's status; the flag is not cleared here.
			if (LevelUpView.LevelUpViewManager.HackTacularBoolForPostLevelUp)
			{
				SEngine.CameraManager.HardSetCameraPosition(LevelUpView.LevelUpViewManager.WorldPositionBeforeComingToLevelUp, false);
				this.ResetHeroIcons(player, false);
			}
			PressedThisHeroType = HeroInfo.HEROTYPE.None;
			// A pending auto-selection replaces the tile updates for this frame, so no tap is
			// tested and no other tile is deselected.
			if (this.AutoSelectThisHero != -1)
			{
				PressedThisHeroType = this.heroicons[this.AutoSelectThisHero].herotype;
				this.heroicons[this.AutoSelectThisHero].SelectNow();
				this.AutoSelectThisHero = -1;
			}
			else
			{
				foreach (HeroIcon heroIcon in this.heroicons)
				{
					bool pressed = heroIcon.UpdateHeroIcon(Vector2.Zero + ParentFramePosition, touchinput, DeltaTime, TouchIsInFrame);
					if (pressed)
					{
						PressedThisHeroType = heroIcon.herotype;
						// If two tiles report a press in one frame, the one later in the list is
						// the type reported.
						foreach (HeroIcon otherIcon in this.heroicons)
						{
							if (otherIcon != heroIcon)
							{
								otherIcon.Deselect();
							}
						}
					}
				}
			}
			// Emptying the touch input stops the same tap from reaching other controls.
			if (PressedThisHeroType != HeroInfo.HEROTYPE.None)
			{
				touchinput.EmptyTouchInput(false);
			}
		}

		/// <summary>
		/// Matches by hero type, not by list position, because tiles are stored in display order.
		/// </summary>
		public void CancelNewStatus(int HeroIndex)
		{
			foreach (HeroIcon heroIcon in this.heroicons)
			{
				if ((int)heroIcon.herotype == HeroIndex)
				{
					heroIcon.CancelIsNew();
				}
			}
		}

		/// <summary>
		/// The matching tile gets a fresh single-player mark. Every other tile goes through the
		/// deselect path, which keeps its status shown if it also carries the multiplayer mark.
		/// </summary>
		public void SetUpSelectedTick(int HeroIndexSelectedToBecomePrimary)
		{
			using (List<HeroIcon>.Enumerator enumerator = this.heroicons.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					HeroIcon heroIcon = enumerator.Current;
					if ((int)heroIcon.herotype == HeroIndexSelectedToBecomePrimary)
					{
						heroIcon.SetAsSelectedPrimaryHero(true);
					}
					else
					{
						heroIcon.SetAsSelectedPrimaryHero(false);
					}
				}
			}
		}

		public void UpdateHeroIconManagerForReveal(float DeltaTime)
		{
			if (this.IsForReveal)
			{
				for (int i = 0; i < this.heroicons.Count; i++)
				{
					this.heroicons[i].UpdateForReveal(DeltaTime);
				}
			}
		}

		public void DrawHeroIconManager(SpriteBatch pointspritebatch, Vector2 ParentFramePosition)
		{
			for (int i = 0; i < this.heroicons.Count; i++)
			{
				// Only tiles whose centre Y lies strictly between 0 and the reference screen
				// height are drawn, so a tile partly on screen but centred outside is skipped.
				if (this.heroicons[i].vLocation.Y + ParentFramePosition.Y < SEngine.Sengine.ReferenceScreenRes.Y && this.heroicons[i].vLocation.Y + ParentFramePosition.Y > 0f)
				{
					this.heroicons[i].DrawHeroIcon(pointspritebatch, ParentFramePosition);
				}
			}
			// Reveal overlays are drawn in a second pass so they sit above every tile.
			if (this.IsForReveal)
			{
				for (int j = 0; j < this.heroicons.Count; j++)
				{
					if (this.heroicons[j].vLocation.Y + ParentFramePosition.Y < SEngine.Sengine.ReferenceScreenRes.Y && this.heroicons[j].vLocation.Y + ParentFramePosition.Y > 0f)
					{
						this.heroicons[j].PostDrawHeroIconForReveal(pointspritebatch, ParentFramePosition);
					}
				}
			}
		}

		public List<HeroIcon> heroicons;

		private static Vector2 TopLeftOffset;

		public float FullheightOfAllIcons;

		private bool IsForReveal;

		/// <summary>
		/// Index into heroicons of a tile to select on the next update, or -1 for none.
		/// </summary>
		private int AutoSelectThisHero;

		private float ParentScale;

		private bool IsForHeroPartyPVPAssignment;
	}
}
