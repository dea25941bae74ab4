/*
 * Builds and runs the route-choice screen. The constructor refreshes event, time and check-in
 * state, lays out six route icons in two columns, and applies the blocking flags and tutorial
 * gating. Each update slides the icons with a shared lerper, checks every icon for a tap and
 * decides whether that route may start. A start, an exit-button tap or a confirmed mercenaries
 * purchase begins the exit slide, while a Mercenaries tap first hands off to a MercenariesManager
 * that polls the premium-currency overlay. Update returns true once, when the exit delay has run
 * out.
 */
using System.Collections.Generic;
using SEngine;
using FendeMex.TownMenu.ShortCuts;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.TownMenu.RoutePicker
{
	internal class RouteSelectionManager
	{
		internal static bool EventIconIsAvailable;

		public RouteSelectionManager(Player player, ref FendeMex.Events.CurrentEvent.EventHolder eventholder)
		{
			FendeMex.LandBattles.LandBattleTutorials.LandTutorialChecker.RrsetAtBattleStart(player);
			// Timings are refreshed before the active-event check below. The caller's event holder
			// is then replaced through the ref parameter, and the new one is set up for an online
			// event only when one is active.
			FendeMex.Events.CurrentEvent.CurrentEventStaticHolder.RefreshActiveTimings();
			eventholder = new FendeMex.Events.CurrentEvent.EventHolder();
			bool hasCurrentlyActiveEvent = FendeMex.Events.CurrentEvent.CurrentEventStaticHolder.HasCurrentlyActiveEvent;
			if (hasCurrentlyActiveEvent)
			{
				eventholder.SetUpOnlineEvent(FendeMex.Events.CurrentEvent.CurrentEventStaticHolder.QuickGet_CURRENTLYACTIVE_CheckFirst(true));
			}
			FendeMex.Game.Colossus.ColosusManager.ResetColosus();
			// When the static EventHolder flag shows no event has been set, the persistent network
			// manager is asked to get one.
			bool eventNotSet = !FendeMex.Events.CurrentEvent.EventHolder.EventHasBeenSet;
			if (eventNotSet)
			{
				FendeMex.Network.PersistentNetworkManager.GetEvent = true;
			}
			Game1.timemanager.SmartForceGetTimeFromServer();
			player.checkInSystem.CheckForNewDay(player);
			player.pvp_ticketsystem.ActivateRouteIconView(player);
			this.ExitingBackToPierView = false;
			this.exitbutton = new ExitButton();
			RouteActivationFlags.SetFlags(player);
			// YStart is static, so each new manager rewrites it for every instance; for example, a
			// Y reduction multiplier of 0.8 gives 120.
			RouteSelectionManager.YStart = 150f * Sengine.ScreenRationReductionMultiplier.Y;
			this.GettingReadyForMercenaries = false;
			this.Exited = false;
			this.Exiting = false;
			// The lerper drives the horizontal slide and Offset.X follows its value. On entry it
			// runs between 1024 and 0, and every exit path restarts it between 0 and 1024.
			this.lerper = new SEngine.LerpHandler_Float();
			this.lerper.SetLerp(true, 1024f, 0f, 3f, false);
			// List order matters: indices 0 and 1 are MultiPlayer and WorldBoss in the left
			// column, 2 to 4 are the icons for Route values 0, 1 and 2, and 5 is Mercenaries. The
			// tutorial code and the draw loop index by these positions.
			this.routeicons = new List<RouteIcon>();
			RouteIcon item = new RouteIcon(Route.MultiPlayer, player);
			// Left-column X is half an icon plus one PixelScale left of screen centre; Y puts the
			// icon's centre half its scaled height below YStart.
			item.vLocation = new Vector2(Sengine.ReferenceScreenRes.X * 0.5f - (item.DrawRect.Width * SceneData.PixelScale * 0.5f + SceneData.PixelScale), RouteSelectionManager.YStart + item.DrawRect.Height * item.scale * 0.5f);
			this.routeicons.Add(item);
			item = new RouteIcon(Route.WorldBoss, player);
			item.vLocation = new Vector2(Sengine.ReferenceScreenRes.X * 0.5f - (item.DrawRect.Width * SceneData.PixelScale * 0.5f + SceneData.PixelScale), RouteSelectionManager.YStart + (2f * SceneData.PixelScale + item.DrawRect.Height * item.scale * 1f * Sengine.ScreenRatioUpwardsMultiplier.Y));
			item.vLocation.Y += item.DrawRect.Height * item.scale * 0.5f;
			this.routeicons.Add(item);
			// Only the i == 1 iteration sets halfHeight, and the later rows reuse it, so rows 2
			// and 3 take their half-height offset from that icon.
			float halfHeight = 0f;
			float ratioShift;
			// With an upward multiplier of exactly 1 the right column is not shifted; otherwise it
			// moves up by multiplier × PixelScale × 4, for example 1.25 and 2 give 10.
			if (Sengine.ScreenRatioUpwardsMultiplier.Y == 1f)
			{
				ratioShift = 0f;
			}
			else
			{
				ratioShift = Sengine.ScreenRatioUpwardsMultiplier.Y * SceneData.PixelScale * 4f;
			}
			// Right-column rows use a scaled height of 100, PixelScale 2 and multiplier 1 as an
			// example. Each row adds one icon height and a 2 × PixelScale gap, so centres fall at
			// YStart + 50, 154, 258 and 362 before ratioShift.
			for (int i = 0; i < 3; i++)
			{
				item = new RouteIcon((Route)i, player);
				bool isTopIcon = i == 0;
				if (isTopIcon)
				{
					item.vLocation = new Vector2(Sengine.ReferenceScreenRes.X * 0.5f + (item.DrawRect.Width * SceneData.PixelScale * 0.5f + SceneData.PixelScale), RouteSelectionManager.YStart + item.DrawRect.Height * item.scale * 0.5f);
					item.vLocation.Y -= ratioShift;
				}
				else
				{
					bool isDailyWhileBlocked = i == 1 && FlagSettings.BlockDailies;
					if (isDailyWhileBlocked)
					{
						item.vLocation = new Vector2(Sengine.ReferenceScreenRes.X * 0.5f + (item.DrawRect.Width * SceneData.PixelScale * 0.5f + SceneData.PixelScale), RouteSelectionManager.YStart + (2f * SceneData.PixelScale + item.DrawRect.Height * item.scale * 1f * Sengine.ScreenRatioUpwardsMultiplier.Y));
						halfHeight = item.DrawRect.Height * item.scale * 0.5f;
						item.vLocation.Y += halfHeight;
						item.vLocation.Y -= ratioShift;
					}
					else
					{
						bool isDailyIcon = i == 1;
						if (isDailyIcon)
						{
							item.vLocation = new Vector2(Sengine.ReferenceScreenRes.X * 0.5f + (item.DrawRect.Width * SceneData.PixelScale * 0.5f + SceneData.PixelScale), RouteSelectionManager.YStart + (2f * SceneData.PixelScale + item.DrawRect.Height * item.scale * 1f * Sengine.ScreenRatioUpwardsMultiplier.Y));
							halfHeight = item.DrawRect.Height * item.scale * 0.5f;
							item.vLocation.Y += halfHeight;
							item.vLocation.Y -= ratioShift;
						}
						else
						{
							bool isMissionIcon = i == 2;
							if (isMissionIcon)
							{
								item.vLocation = new Vector2(Sengine.ReferenceScreenRes.X * 0.5f + (item.DrawRect.Width * SceneData.PixelScale * 0.5f + SceneData.PixelScale), RouteSelectionManager.YStart + (4f * SceneData.PixelScale + item.DrawRect.Height * item.scale * 2f * Sengine.ScreenRatioUpwardsMultiplier.Y));
								item.vLocation.Y += halfHeight;
								item.vLocation.Y -= ratioShift;
								// The mission icon is added here because item is then replaced by
								// the Mercenaries icon, which the shared Add below stores; this
								// iteration therefore adds two icons.
								this.routeicons.Add(item);
								item = new RouteIcon(Route.Mercenaries, player);
								item.vLocation = new Vector2(Sengine.ReferenceScreenRes.X * 0.5f + (item.DrawRect.Width * SceneData.PixelScale * 0.5f + SceneData.PixelScale), RouteSelectionManager.YStart + (6f * SceneData.PixelScale + item.DrawRect.Height * item.scale * 3f * Sengine.ScreenRatioUpwardsMultiplier.Y));
								item.vLocation.Y += halfHeight;
								item.vLocation.Y -= ratioShift;
							}
						}
					}
				}
				this.routeicons.Add(item);
			}
			// All icons shift 60 units left after placement, so the relocations below copy
			// already-shifted positions.
			for (int j = 0; j < this.routeicons.Count; j++)
			{
				this.routeicons[j].vLocation.X -= 60f;
			}
			// With both missions and dailies blocked, Mercenaries moves one row under the
			// SinglePlayerGame icon: that icon's scaled height plus a 2 × PixelScale gap, both
			// times the upward multiplier. Mercenaries is last in the list, so the single-player
			// position has already been read when it is reached; if no such icon exists, the
			// position stays at Vector2.Zero.
			bool missionsAndDailiesBlocked = FlagSettings.BlockMissionsSystem && FlagSettings.BlockDailies;
			if (missionsAndDailiesBlocked)
			{
				Vector2 mercenaryLocation = Vector2.Zero;
				for (int k = 0; k < this.routeicons.Count; k++)
				{
					bool isSinglePlayer = this.routeicons[k].route == Route.SinglePlayerGame;
					if (isSinglePlayer)
					{
						mercenaryLocation = this.routeicons[k].vLocation;
						mercenaryLocation.Y += this.routeicons[k].scale * routeicons[k].DrawRect.Height * Sengine.ScreenRatioUpwardsMultiplier.Y;
						mercenaryLocation.Y += 2f * SceneData.PixelScale * Sengine.ScreenRatioUpwardsMultiplier.Y;
					}
					bool isMercenaries = this.routeicons[k].route == Route.Mercenaries;
					if (isMercenaries)
					{
						this.routeicons[k].vLocation = mercenaryLocation;
					}
				}
			}
			// With only missions blocked, Mercenaries takes the daily icon's slot and the daily
			// icon takes the mission slot. The daily move waits until after the loop because the
			// mission icon may come later in the list; dailyIndex stays 0 if no DailyCI icon is
			// found.
			bool onlyMissionsBlocked = FlagSettings.BlockMissionsSystem && !FlagSettings.BlockDailies;
			if (onlyMissionsBlocked)
			{
				Vector2 dailyLocation = Vector2.Zero;
				Vector2 missionLocation = Vector2.Zero;
				int dailyIndex = 0;
				for (int l = 0; l < this.routeicons.Count; l++)
				{
					bool isMission = this.routeicons[l].route == Route.Mission02;
					if (isMission)
					{
						missionLocation = this.routeicons[l].vLocation;
					}
					bool isDaily = this.routeicons[l].route == Route.DailyCI;
					if (isDaily)
					{
						dailyLocation = this.routeicons[l].vLocation;
						dailyIndex = l;
					}
					bool isMercenaries = this.routeicons[l].route == Route.Mercenaries;
					if (isMercenaries)
					{
						this.routeicons[l].vLocation = dailyLocation;
					}
				}
				this.routeicons[dailyIndex].vLocation = missionLocation;
			}
			// The first-battle tutorial applies when no raids have been attempted or when the town
			// tutorial points at the first land battle. It prompts index 2 and darkens and
			// disables indices 0, 3 and 5, leaving 1 and 4 as they are.
			bool firstBattleTutorial = player.stats.TotalRaidsAttempted == 0L || FendeMex.TutorialSystem.TownMenuTutorial.TownTutorialManager.activetowntutorial == FendeMex.TutorialSystem.TownMenuTutorial.ActiveTownTutorial.GoToFirstLandBattle;
			if (firstBattleTutorial)
			{
				this.routeicons[2].ActivateTapReminder();
				this.routeicons[0].SetDarkness();
				this.routeicons[3].SetDarkness();
				this.routeicons[5].SetDarkness();
				this.routeicons[0].IsDisabled = true;
				this.routeicons[3].IsDisabled = true;
				this.routeicons[5].IsDisabled = true;
			}
			// The ShowDaldania tutorial prompts the Mercenaries icon at index 5 only when
			// Gipc(false) returns at least 350; otherwise the tutorial is ended by resetting it to
			// None.
			bool showDaldaniaTutorial = FendeMex.TutorialSystem.TownMenuTutorial.TownTutorialManager.activetowntutorial == FendeMex.TutorialSystem.TownMenuTutorial.ActiveTownTutorial.ShowDaldania;
			if (showDaldaniaTutorial)
			{
				bool hasEnoughCurrency = player.inventory.Gipc(false) >= 350;
				if (hasEnoughCurrency)
				{
					this.routeicons[5].ActivateTapReminder();
					this.routeicons[0].SetDarkness();
					this.routeicons[2].SetDarkness();
					this.routeicons[3].SetDarkness();
					this.routeicons[2].IsDisabled = true;
					this.routeicons[0].IsDisabled = true;
					this.routeicons[3].IsDisabled = true;
				}
				else
				{
					FendeMex.TutorialSystem.TownMenuTutorial.TownTutorialManager.activetowntutorial = FendeMex.TutorialSystem.TownMenuTutorial.ActiveTownTutorial.None;
				}
			}
		}

		internal static int GetIndexForTown()
		{
			return RouteSelectionManager.SelectedStartingTownIndexFromMapScreen;
		}

		/// <summary>
		/// The same int is also cast to TownName for TownAttackIcon_O, so both holders change
		/// together.
		/// </summary>
		internal static void SetIndexForTown(int newValue)
		{
			FendeMex.Game.TownAttackIcon.TownAttackIcon_O.LatestTownToSpawnFromTownIcons = (FendeMex.Game.World.Data.TownName)newValue;
			RouteSelectionManager.SelectedStartingTownIndexFromMapScreen = newValue;
		}

		/// <summary>
		/// Returns true only on the single frame in which the exit wait finishes.
		/// ForceToFaceBookSignIn is cleared on each call and raised when a tapped route needs an
		/// account first.
		/// </summary>
		public bool UpdateRouteSelectionManager(float DeltaTime, SEngine.Input.TouchInput touchinput, Player player, ref bool ForceNextState, FendeMex.TownMenu.Pier.PierBoatManager boatmanager, out bool ForceToFaceBookSignIn, FendeMex.Events.CurrentEvent.EventHolder eventholder)
		{
			bool result = false;
			ForceToFaceBookSignIn = false;
			// Offset is taken from the lerper before the icons update, so every icon sees this
			// frame's slide position.
			this.lerper.UpdateLerpHandler(DeltaTime);
			this.Offset = new Vector2(this.lerper.Value, 0f);
			for (int i = 0; i < this.routeicons.Count; i++)
			{
				bool tapped = this.routeicons[i].UpdateRouteIcon(DeltaTime, touchinput, this.Offset, player, ref ForceNextState, eventholder);
				// While the daily check-in shortcut is forced, real taps are discarded and the
				// DailyCI icon is selected automatically once the slide-in settles at Offset.X ==
				// 0.
				bool forcingDailyCheckIn = TownShortcut_OverrideManager.ForceOpenThisSubMenu == SHOPTYPE.DailyCheckIn;
				if (forcingDailyCheckIn)
				{
					tapped = false;
					bool isDailyCheckIn = this.routeicons[i].route == Route.DailyCI;
					if (isDailyCheckIn)
					{
						bool offsetSettled = this.Offset.X == 0f;
						if (offsetSettled)
						{
							tapped = true;
						}
					}
				}
				// Exiting turns true as soon as one route starts, so later icons in the same loop,
				// and later frames, cannot select another route.
				bool selectRoute = tapped && !this.Exiting;
				if (selectRoute)
				{
					// The selected route is recorded statically even when the checks below stop it
					// from starting.
					RouteSelectionManager.currentlyselectedRoute = this.routeicons[i].route;
					bool canStart = true;
					// Mercenaries never starts directly. It opens the premium-currency overlay
					// unless the new gacha flag is set, and a fresh MercenariesManager then waits
					// for the outcome further down.
					bool isMercenaries = this.routeicons[i].route == Route.Mercenaries;
					if (isMercenaries)
					{
						canStart = false;
						bool useNewGacha = FlagSettings.UseNewGacha;
						if (!useNewGacha)
						{
							FendeMex.PremiumCurrency.PremiumCurrencyManager.ActivatePremiumCurrencyManager(FendeMex.PremiumCurrency.IAPType.Mercenaries);
						}
						this.GettingReadyForMercenaries = true;
						this.mercenariesmanager = new Mercenaries.MercenariesManager();
						player.annalyicsSaveFlags.ClickedGhostShipShortCut();
					}
					else
					{
						bool isDailyCI = this.routeicons[i].route == Route.DailyCI;
						if (isDailyCI)
						{
							// DailyCI starts only if the check-in system allows the treasure
							// tracker.
							bool treasureTrackerBlocked = !player.checkInSystem.AllowTreasureTracker(player);
							if (treasureTrackerBlocked)
							{
								canStart = false;
							}
						}
						else
						{
							// MultiPlayer starts only when the ticket system is ready and PVP is
							// unlocked. Otherwise, an unlocked player with no account ID and no
							// ticket error is sent to sign-in through the out flag, and canStart
							// stays false on this path.
							bool isMultiPlayer = this.routeicons[i].route == Route.MultiPlayer;
							if (isMultiPlayer)
							{
								canStart = false;
								bool readyForBattle = player.pvp_ticketsystem.IsReadyForBattle && player.stats.PVPIsUnlocked;
								if (readyForBattle)
								{
									canStart = true;
								}
								else
								{
									bool needsSignIn = player.stats.PVPIsUnlocked && !player.socialData.HasSelvanexID && !player.pvp_ticketsystem.IsNotReadyForBattleDueToError;
									if (needsSignIn)
									{
										ForceToFaceBookSignIn = true;
										bool notConnected = !Spring.Comms.SpringCommManager.Singleton.IsSessionConnected;
										if (notConnected)
										{
											canStart = false;
										}
									}
								}
							}
							else
							{
								bool isSinglePlayer = this.routeicons[i].route == Route.SinglePlayerGame;
								if (isSinglePlayer)
								{
									player.annalyicsSaveFlags.TappedRouteSelection(player);
								}
								else
								{
									// WorldBoss is refused while events show as coming soon, when
									// there is no server time, or when there is no active, future
									// or past event. A player with no account ID raises the
									// sign-in flag, but the route is refused only when the session
									// is not connected.
									bool isWorldBoss = this.routeicons[i].route == Route.WorldBoss;
									if (isWorldBoss)
									{
										bool isShowingComingSoonOnEvents = FlagSettings.IsShowingComingSoonOnEvents;
										if (isShowingComingSoonOnEvents)
										{
											canStart = false;
										}
										else
										{
											bool noAccount = !player.socialData.HasSelvanexID;
											if (noAccount)
											{
												ForceToFaceBookSignIn = true;
												bool notConnected = !Spring.Comms.SpringCommManager.Singleton.IsSessionConnected;
												if (notConnected)
												{
													canStart = false;
												}
											}
											else
											{
												bool noServerTime = !FendeMex.Events.CurrentEvent.CurrentEventStaticHolder.IsServerTime;
												if (noServerTime)
												{
													canStart = false;
												}
												else
												{
													bool noEvents = !FendeMex.Events.CurrentEvent.CurrentEventStaticHolder.HasCurrentlyActiveEvent && !FendeMex.Events.CurrentEvent.CurrentEventStaticHolder.HasEventInTheFuture && !FendeMex.Events.CurrentEvent.CurrentEventStaticHolder.HasEventInThePast;
													if (noEvents)
													{
														canStart = false;
													}
												}
											}
										}
									}
								}
							}
						}
					}
					// Starting a route resets the raid characters, tells the icon it was chosen,
					// and slides both the icons and the exit button off.
					if (canStart)
					{
						FendeMex.Game.GameBoat.BoatArmy.RaidCharacterManager.ResetAtStartOfRaid();
						this.routeicons[i].SelectedThisRoute();
						this.Exiting = true;
						this.lerper.SetLerp(false, 0f, 1024f, 3f, true);
						this.exitbutton.LerpOff();
					}
				}
			}
			// The exit button acts only while no route is exiting. It cancels the shortcut raid,
			// marks the return to the pier and sends the boat back to port, but does not call
			// LerpOff on the button.
			bool exitTapped = this.exitbutton.UpdateExitButton(DeltaTime, player, this.GettingReadyForMercenaries);
			if (exitTapped)
			{
				bool notExiting = !this.Exiting;
				if (notExiting)
				{
					this.Exiting = true;
					ShortCutmanager.CancelledRaid();
					this.ExitingBackToPierView = true;
					this.lerper.SetLerp(false, 0f, 1024f, 3f, true);
					boatmanager.ReturnToPort();
				}
			}
			bool gettingReadyForMercenaries = this.GettingReadyForMercenaries;
			if (gettingReadyForMercenaries)
			{
				bool purchaseConfirmed;
				// The mercenaries manager returns false until the overlay has closed after its
				// skipped first frame. A closed overlay without a confirmed purchase returns to
				// normal selection; a confirmed one selects the Mercenaries icon and starts the
				// same exit as a route start.
				bool overlayClosed = this.mercenariesmanager.UpdateMercenariesManager(out purchaseConfirmed);
				if (overlayClosed)
				{
					bool notPurchased = !purchaseConfirmed;
					if (notPurchased)
					{
						this.GettingReadyForMercenaries = false;
					}
					else
					{
						this.GettingReadyForMercenaries = false;
						for (int j = 0; j < this.routeicons.Count; j++)
						{
							bool isMercenaryIcon = this.routeicons[j].route == Route.Mercenaries;
							if (isMercenaryIcon)
							{
								this.routeicons[j].SelectedThisRoute();
							}
						}
						this.Exiting = true;
						this.lerper.SetLerp(false, 0f, 1024f, 3f, true);
						this.exitbutton.LerpOff();
					}
				}
			}
			// EndTimer is never reset, so each manager exits once, and Exited limits the true
			// result to a single frame. The 0.6 limit applies only on the frame the exit button
			// reports a tap; later frames use 2. After 0.2, a non-negative X in the first tap slot
			// ends the wait early, so a tap at 0.3 ends it without waiting for 2.
			bool finishingExit = this.Exiting && !this.Exited;
			if (finishingExit)
			{
				float exitDelay = 2f;
				if (exitTapped)
				{
					exitDelay = 0.6f;
				}
				this.EndTimer += DeltaTime;
				bool timeUp = this.EndTimer > exitDelay || (this.EndTimer > 0.2f && touchinput.MultiTouchTapArray[0].X >= 0f);
				if (timeUp)
				{
					result = true;
					this.Exited = true;
				}
			}
			return result;
		}

		public void DrawRouteSelectionManager(SpriteBatch pointspriteatch, Player player)
		{
			// Nothing is drawn while the daily check-in shortcut is forced. The first two icons
			// form the left column and get a negated Offset, so they slide left while the others
			// slide right.
			bool forcingDailyCheckIn = TownShortcut_OverrideManager.ForceOpenThisSubMenu == SHOPTYPE.DailyCheckIn;
			if (!forcingDailyCheckIn)
			{
				for (int i = 0; i < this.routeicons.Count; i++)
				{
					float direction = 1f;
					bool leftColumn = i < 2;
					if (leftColumn)
					{
						direction = -1f;
					}
					this.routeicons[i].DrawRouteIcon(pointspriteatch, this.Offset * direction, player);
				}
				this.exitbutton.DrawExitButton(pointspriteatch);
				bool gettingReadyForMercenaries = this.GettingReadyForMercenaries;
				if (gettingReadyForMercenaries)
				{
					this.mercenariesmanager.DrawMercenariesManager();
				}
			}
		}

		private ExitButton exitbutton;

		private static int SelectedStartingTownIndexFromMapScreen;

		internal static int SelectedWaveFromMapScreen;

		internal static bool SkipThisIconFromSpawning;

		internal static bool BlockStartingSeaBattle;

		internal static bool BlockStartingLandBattle;

		internal static Route currentlyselectedRoute;

		internal static bool IsGuardianSpecialStarrt = false;

		internal static bool SelectedIconIsGuardian = false;

		internal static bool BlockFirstTownSoGuardianIsHit;

		internal static int CurrentWave;

		private List<RouteIcon> routeicons;

		private static float XOffsetFromCanter = 250f;

		private static float YGap = 150f;

		private static float YStart;

		private float EndTimer;

		private bool Exited;

		private SEngine.LerpHandler_Float lerper;

		private Vector2 Offset;

		/// <summary>
		/// Stays true from a Mercenaries tap until its manager reports the overlay closed, and is
		/// passed to the exit button on each frame.
		/// </summary>
		private bool GettingReadyForMercenaries;

		private FendeMex.TownMenu.RoutePicker.Mercenaries.MercenariesManager mercenariesmanager;

		private bool Exiting;

		/// <summary>
		/// Set only when leaving through the exit button, not when a route starts.
		/// </summary>
		public bool ExitingBackToPierView;
	}
}
