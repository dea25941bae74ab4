/*
 * Represents one route on the town route picker. The constructor sets, from the route, the
 * player's progress and global flags, whether the icon is disabled, hidden, darkened or shown with
 * a locked sprite. Each frame, UpdateRouteIcon hit-tests the first tap and re-enables a World Boss
 * icon once an event schedule appears. After SelectedThisRoute, the update pulses the icon, then
 * starts a shared slide and raises ForceNextStateNow. DrawRouteIcon draws the icon at the slide
 * offset and ends a selection that DeselectAfterLerpBack asked to undo.
 */
using System;
using SEngine;
using SEngine.Input;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

using FendeMex.TownMenu.TextBoxBuutons;
using FendeMex.Events.CurrentEvent;



namespace FendeMex.TownMenu.RoutePicker
{
	
	
	
	class RouteIcon : GameObject
	{		
		RouteIconTextHandler routeicontexthandler;

		public Route route;
		bool Selected;
		float SelectedTimer;

		/// <summary>
		/// The lerper is shared by every icon and is created only once. Each constructor resets it
		/// and its active flag, so building a new set of icons clears a slide left by an earlier
		/// selection.
		/// </summary>
		static LerpHandler_Float lerper;
		static bool SelectedLerperActive;


		bool DeselectIconAfterLerpBack;


        public bool IsDisabled;
		/// <summary>
		/// Hides the icon entirely. It also stops the World Boss re-enable check in
		/// UpdateRouteIcon.
		/// </summary>
		bool DoNotDraw;
		bool IsDark;
		/// <summary>
		/// Set only when the World Boss icon is disabled because server time reports no past,
		/// current or future event. This marks it for re-enabling later.
		/// </summary>
		bool DisabledForEventSchedule;

		TapReminder tapreminder;
		bool UsingTapreminder;



		public RouteIcon(Route _route, Player player)
		{
			UsingTapreminder = false;

			IsDark = false;

			DoNotDraw = false;

            if(lerper == null)
            {
                lerper = new LerpHandler_Float();
            }
			SelectedLerperActive = false;
			lerper.SetLerp(true, 0.0f, 0.0f, 1.0f, false);
			route = _route;
			SelectedTimer = 0.0f;
			DrawRect = IconData.GetIconBaseRect(route);


            // Checked before the switch. The MultiPlayer case below may set the same locked sprite
            // again.
            if(player.pvp_ticketsystem.IsReadyForBattle == false && route == Route.MultiPlayer)
            {
                DrawRect = IconData.LockedPVPRect;
            }


            IsDisabled = false;
			scale = SceneData.PixelScale;
			SetDrawOriginToCentre();
			

			routeicontexthandler = new RouteIconTextHandler(route, player);

			Selected = false;

			switch(route)
			{
			
			case Route.SinglePlayerGame:
				if(!RouteActivationFlags.ROUTE1Enabled)
				{
					IsDisabled = true;
				}
				break;

			case Route.DailyCI:
                if (FlagSettings.BlockDailies)
                {
                    IsDisabled = true;
                    DoNotDraw = true;
                }

                if (!player.checkInSystem.AllowTreasureTracker(player))
                {
                    IsDisabled = true;
                    DoNotDraw = true;
                }


				// Only the BlockDailies switch gets the locked sprite, so a hidden tracker alone
				// keeps the normal sprite, whose height places the icons below it.
				if(FlagSettings.BlockDailies)
				{
					DrawRect = IconData.LockedPVPRaceRect;
				}


				break;

			case Route.Mission02:
                if (FlagSettings.BlockMissionsSystem)
                {
                    IsDisabled = true;
                    DoNotDraw = true;
                }
                if (!RouteActivationFlags.Route3Enabled)
				{
					IsDisabled = true;
				}
				break;

			case Route.WorldBoss:
				if(RouteActivationFlags.EVENT_Enabled)
				{

					bool IsUnlocked = true;
					RouteSelectionManager.EventIconIsAvailable = true;
                    // Holding relic index 5 unlocks the icon at once. Otherwise relics 0 to 4 must
                    // all be held and at least 2 land battles won; for example, a missing relic 3
                    // keeps it locked.
                    if (player.trophy_andworldprogress.trophiesandprogress_FullWave[0].relicstatuses[5].Thisrelicstatus == RELICSTATUS.NOTHELD)
                    {
						for (int i = 0; i < 5; i++)
						{
							if (player.trophy_andworldprogress.trophiesandprogress_FullWave[0].relicstatuses[i].Thisrelicstatus == RELICSTATUS.NOTHELD)
							{
								IsUnlocked = false;
							}
						}
						if (player.stats.LandBattlesWon < 2)
						{
							IsUnlocked = false;
						}
						RouteSelectionManager.EventIconIsAvailable = IsUnlocked;
					}


					if (IsUnlocked == false)
					{
						IsDisabled = true;
						DrawRect = IconData.LockedPVPRaceRect;
					}
					else
					{
						if (player.socialData.HasSelvanexID)
						{
							// An account with server time but no events at all gets a darkened,
							// disabled icon, which UpdateRouteIcon can restore.
							if (CurrentEventStaticHolder.IsServerTime && !CurrentEventStaticHolder.HasCurrentlyActiveEvent && !CurrentEventStaticHolder.HasEventInTheFuture && !CurrentEventStaticHolder.HasEventInThePast)
							{
								SetDarkness();

								IsDisabled = true;
								DisabledForEventSchedule = true;
							}
						}
					}



					// This overrides any unlock result: with 2 raids attempted, the icon is hidden
					// even if every relic is held.
					if (
						player.stats.TotalRaidsAttempted < 3
					)
					{
						IsDisabled = true;
						DoNotDraw = true;
					}
				}
				else
				{
					IsDisabled = true;
					DoNotDraw = true;
				}
				break;


			case Route.MultiPlayer:
				if(FlagSettings.BlockPVP)
				{
					IsDisabled = true;
					DrawRect = IconData.LockedPVPRect;
				}
				if(!player.stats.PVPIsUnlocked)
				{
					IsDisabled = true;
					DrawRect = IconData.LockedPVPRect;
				}
				if(!RouteActivationFlags.PVPEnabled)
				{
					IsDisabled = true;
					DrawRect = IconData.LockedPVPRect;
				}

				break;


				

			case Route.Mercenaries:
				if(!RouteActivationFlags.BlackHandEnabled)
				{
					IsDisabled = true;
					// Keeps the width and height from the base rect and moves only the sprite's
					// source position on the UI sheet.
					DrawRect.X = 0;
					DrawRect.Y = 807;
				}

				break;
			}
		}
		
		public void ActivateTapReminder()
		{
			UsingTapreminder = true;
			tapreminder = new TapReminder(false, true, false);
		}

		public void SetDarkness()
		{
			// Halves the target colours, so white becomes 0.5 grey. The text handler is dimmed by
			// the same factor.
			float multiplier = 0.5f;
			IsDark = true;
			SetAllColours(fTargetRed * multiplier, fTargetGreen * multiplier, fTargetBlue * multiplier);

			routeicontexthandler.SetDarkness(multiplier);
		}

		public bool UpdateRouteIcon(float DeltaTime, TouchInput touchinput, Vector2 Offset, Player player, ref bool ForceNextStateNow, EventHolder eventholder)
		{

			routeicontexthandler.UpdateRouteIconTextHandler(DeltaTime, player, eventholder);

			bool TouchedThisIconNow = false;

			// Taps are tested only while the picker has no horizontal offset. A negative X in the
			// first tap slot means no tap this frame.
			if(Offset.X == 0.0f)
			{
                if (IsDisabled == false)
                {
                    if (touchinput.MultiTouchTapArray[0].X >= 0)
                    {
                        TouchedThisIconNow = MathStuff.CheckPointCollision(true, vLocation, scale, DrawRect.Width, DrawRect.Height, touchinput.MultiTouchTapArray[0]);
                    }
                }
			}

			if (route == Route.WorldBoss)
			{
				if (IsDisabled == true && DisabledForEventSchedule && !DoNotDraw)
				{
					// Re-enables only icons disabled by an eventless server schedule.
					if (!(CurrentEventStaticHolder.IsServerTime && !CurrentEventStaticHolder.HasCurrentlyActiveEvent && !CurrentEventStaticHolder.HasEventInTheFuture && !CurrentEventStaticHolder.HasEventInThePast))
					{
						IsDisabled = false;
						// Restores full colour once any event data arrives.
						SetAllColours(1.0f, 1.0f, 1.0f);
					}
				}
			}

			if(Selected == true)
			{
				// After a deselect is requested, the pulse and the slide stop advancing, and
				// lerper.Value holds where it is.
				if (DeselectIconAfterLerpBack == false)
				{
					AlphaCycle(0.1f, 1.0f, 0.7f);
					UpdateColours(DeltaTime);


					SelectedTimer += DeltaTime;

					float SelectedTimeToLerp = 0.4f;

					// Daily and mission routes start sliding after 0.15 seconds rather than 0.4.
					if (route == Route.DailyCI || route == Route.Mission02)
					{
						SelectedTimeToLerp = 0.15f;
					}
					//start doing the lerp thing, leave plenty of frames to actually start a view and fill the screen 100% with the new view before finishing this one
					if (SelectedTimer > SelectedTimeToLerp && SelectedLerperActive == false)
					{
						SelectedLerperActive = true;

						float MoveDistance = 1024.0f;

						// World Boss and PVP icons slide left by 1024; the others slide right.
						if (route == Route.WorldBoss || route == Route.MultiPlayer)
						{
							MoveDistance = -MoveDistance;
						}

						lerper.SetLerp(false, 0.0f, MoveDistance, 2.0f, false);

						
					}


					lerper.UpdateLerpHandler(DeltaTime);

					// The next state is forced before the slide reaches 1024, once the offset
					// passes 900 in either direction.
					if (Math.Abs(lerper.Value) > 900.0f)
					{
						ForceNextStateNow = true;
					}
				}
			}


			if (UsingTapreminder)
			{
				// The reminder sits 200 right of and 20 below the icon's offset position.
				tapreminder.UpdateSCreenSpaceTapReminder(DeltaTime, Offset + vLocation + new Vector2(200.0f, 20.0f));
			}


			return TouchedThisIconNow;
		}


		/// <summary>
		/// Only marks the icon; UpdateRouteIcon starts the slide once the timer passes its delay.
		/// </summary>
		public void SelectedThisRoute()
		{
			Selected = true;
		}

		/// <summary>
		/// Has no effect on an icon that is not selected.
		/// </summary>
		public void DeselectAfterLerpBack()
		{
			if(Selected)
			{
				DeselectIconAfterLerpBack = true;
			}
		}


		public void DrawRouteIcon(SpriteBatch pointspritebatch, Vector2 Offset, Player player)
		{
			if(!DoNotDraw)
			{

				if(Selected == true)
				{
					// The deselect finishes only when the picker's offset is back at zero, so the
					// icon stays at its slid position until then.
					if(DeselectIconAfterLerpBack == true && Offset == Vector2.Zero)
					{
						Selected = false;
						DeselectIconAfterLerpBack = false;
					}

					// While selected, the picker's offset is ignored and the icon moves only along
					// X by the shared lerp value.
					Offset = Vector2.Zero;
					Offset.X = lerper.Value;
				}

				
				
				Draw( pointspritebatch, AssetContainer.UISheet, Offset );

				bool ShouldAnimate = false;


				routeicontexthandler.DrawRouteIconTextHandler(pointspritebatch, Offset + vLocation, player, out ShouldAnimate, IsDisabled);
				
				if(ShouldAnimate)
				{
					// The base sprite replaces any locked sprite chosen in the constructor.
					DrawRect = IconData.GetIconBaseRect(route);
				}

				if(UsingTapreminder)
				{
					tapreminder.DrawTapReminder(pointspritebatch);
				}

			}

		}
			
	}
	
}
