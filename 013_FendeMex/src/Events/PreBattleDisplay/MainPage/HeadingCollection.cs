/*
 * Builds one page of the event screen (heading, arrow buttons, title, status display and action
 * buttons) and slides them sideways with a shared offset taken from a float lerp. A new page can
 * slide in from plus or minus 1024 to 0. On an arrow tap, Update picks NextPageIndex and starts an
 * exit slide toward 1034. It returns true once the offset passes 1024 so the owner can build the
 * next page.
 */
using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using SEngine;
using FendeMex.PremiumCurrency.Layout.equipment;
using FendeMex.GenericUI;
using FendeMex.Events.CurrentEvent;

namespace FendeMex.Events.PreBattleDisplay.MainPage
{
	class HeadingCollection
	{
		EventHeading eventheading;
		public Vector2 CurrentOffset;
		 LerpHandler_Float lerper;
		MainPageHeadingButtons MainPageButtons;
		public bool IsChangingPage;
		int CurrentPageIndex;
		public int NextPageIndex;

		EventTitle eventtitle;
		Status.EvStatusManager evstatus;
		MainPageButtons.MainPageButtonManager pagebuttonmanager;
		public int SelectedPage_EventID;

		public HeadingCollection(int PageIndex, Player player, EventHolder eventholder, bool WillLerp = false, bool LerpFromLeft = true, bool FirstLoadOfPage = false)
		{
			CurrentOffset = new Vector2(0, 0);
			lerper = new LerpHandler_Float();
			eventheading = new EventHeading(PageIndex);
			MainPageButtons = new MainPageHeadingButtons(PageIndex);
			eventtitle = new EventTitle(GetEventName(PageIndex), true);
			// Pages 0, 1 and -1 map to the active, future and past event; the ID is set only when
			// that event exists.
			if (PageIndex == 0)
			{
				if (CurrentEventStaticHolder.HasCurrentlyActiveEvent)
				{
					SelectedPage_EventID = CurrentEventStaticHolder.QuickGet_CURRENTLYACTIVE_CheckFirst(true).Event_ID;
				}
			}
			else if (PageIndex == 1)
			{
				if (CurrentEventStaticHolder.HasEventInTheFuture)
				{
					SelectedPage_EventID = CurrentEventStaticHolder.QuickGetEventFrom_FUTURE_CheckFirst(true).Event_ID;
				}
			}
			else if (PageIndex == -1)
			{
				if (CurrentEventStaticHolder.HasEventInThePast)
				{
					SelectedPage_EventID = CurrentEventStaticHolder.QuickGetEventFrom_PAST_CheckFirst(true).Event_ID;
				}
			}
			else
			{
				//there is no event entered. We must be scrolling through empty pages,
				//so just keep the old ID
			}
			CurrentPageIndex = PageIndex;
			NextPageIndex = PageIndex;
			if (WillLerp)
			{
				// LerpFromLeft false starts the page at -1024 and true starts it at 1024; both
				// ease to 0.
				if (!LerpFromLeft)
				{
					lerper.SetLerp(true, -1024, 0, 3, false);
				}
				else
				{
					lerper.SetLerp(true, 1024, 0, 3, false);
				}
			}
			// Read now so the first drawn frame already sits at the slide start.
			CurrentOffset = new Vector2(lerper.Value, 0);
			evstatus = new Status.EvStatusManager(SelectedPage_EventID, player, PageIndex, FirstLoadOfPage);
			pagebuttonmanager = new MainPageButtons.MainPageButtonManager(PageIndex, player, eventholder);


		}
		public bool UpdateHeadingCollection(float DeltaTime, Player player, out bool PressedPlay, out bool GoToRewardsPage, EventHolder eventholder, Vector2 RewardsOffset, Status.PageStatusManager pagestatusmanager, out bool GoToPartyPage)
		{
			bool IsDoneExiting;
			IsDoneExiting = false;
			eventtitle.UpdateEventTitle(DeltaTime);
			lerper.UpdateLerpHandler(DeltaTime);
			CurrentOffset = new Vector2(lerper.Value, 0);
			pagebuttonmanager.UpdateMainPageButtonManager(player, DeltaTime, CurrentOffset, out GoToRewardsPage, out PressedPlay, eventholder, RewardsOffset, out GoToPartyPage);
			bool TapLeft, TapRight;
			MainPageButtons.UpdateMainPageHeadingButtons(CurrentOffset, player, out TapLeft, out TapRight, DeltaTime);

			// A page change starts only when none is in progress and the rewards panel is at rest.
			if (IsChangingPage == false && RewardsOffset.X == 0)
			{
				// A rewards request alone marks the change and exits the title and status, but
				// sets no slide and no new index; ComebackAfterRewardsScreen clears the mark.
				if (TapRight || TapLeft || GoToRewardsPage)
				{
					eventtitle.Exit(false);
					IsChangingPage = true;
					evstatus.StartExit();
					if (TapRight)
					{
						// Right lowers the index, but from 1 with no active event it jumps to -1,
						// skipping page 0; with an active event, 1 goes to 0.
						if (NextPageIndex == 1 && !CurrentEventStaticHolder.HasCurrentlyActiveEvent)
						{
							NextPageIndex = -1;
						}
						else
						{
							NextPageIndex--;
						}
						
						if (MainPageButtons.BlockZeroPage && NextPageIndex == 0)
						{
							NextPageIndex = -1;
						}
						// The exit target of 1034 lies past the 1024 threshold below, so the done
						// test can be met.
						lerper.SetLerp(false, 0, 1034, 3, true);
					}
					else if (TapLeft)
					{
						// Mirror of the right tap: from -1 with no active event it jumps to 1.
						if (NextPageIndex == -1 && !CurrentEventStaticHolder.HasCurrentlyActiveEvent)
						{
							NextPageIndex = 1;
						}
						else
						{
							NextPageIndex++;
						}
						if (MainPageButtons.BlockZeroPage && NextPageIndex == 0)
						{
							NextPageIndex = 1;
						}
						lerper.SetLerp(false, 0, -1034, 3, true);
					}
				}

			}
			if (IsChangingPage)
			{
				// Done once the offset magnitude exceeds 1024; the owner then replaces this
				// collection.
				if (Math.Abs(lerper.Value) > 1024)
				{
					IsDoneExiting = true;
				}
			}
			// The status keeps using CurrentPageIndex, so it describes this page throughout the
			// exit.
			evstatus.UpdateEvStatusManager(DeltaTime, CurrentPageIndex, player, pagestatusmanager);


			return IsDoneExiting;
		}
		public void ComebackAfterRewardsScreen(Player player, int Page)
		{
			IsChangingPage = false;
			eventtitle.Exit(true);
			evstatus = new Status.EvStatusManager(SelectedPage_EventID, player, Page, false);
		}
		/// <summary>
		/// Returns the literal "EVENT" for any page without a matching event, including -2.
		/// </summary>
		public string GetEventName(int PageIndexToGet)
		{
			string Name;
			Name = "EVENT";
			if (PageIndexToGet == 0)
			{
				
				if (CurrentEventStaticHolder.HasCurrentlyActiveEvent)
				{
					Name = CurrentEventStaticHolder.QuickGet_CURRENTLYACTIVE_CheckFirst(true).EventDisplayName;
				}
			}
			else if (PageIndexToGet == -1)
			{
				if (CurrentEventStaticHolder.HasEventInThePast)
				{
					Name = CurrentEventStaticHolder.QuickGetEventFrom_PAST_CheckFirst(true).EventDisplayName;
				}
			}
			else if (PageIndexToGet == 1)
			{
				if (CurrentEventStaticHolder.HasEventInTheFuture)
				{
					Name = CurrentEventStaticHolder.QuickGetEventFrom_FUTURE_CheckFirst(true).EventDisplayName;
				}
			}
			return Name;
		}
		public void DrawHeadingCollection(SpriteBatch pointspritebatch, Vector2 RewardsOffset)
		{
			eventheading.DrawEventHeading(pointspritebatch, CurrentOffset + RewardsOffset);
			MainPageButtons.DrawPageHeadingButtons(pointspritebatch, CurrentOffset + RewardsOffset);
			// Title and status take no offset here, unlike the heading, arrows and action buttons.
			eventtitle.DrawEventTitle(pointspritebatch);
			evstatus.DrawEvStatusManager(pointspritebatch);
			pagebuttonmanager.DrawMainPageButtonManager(pointspritebatch, CurrentOffset + RewardsOffset);
		}
	}
}
