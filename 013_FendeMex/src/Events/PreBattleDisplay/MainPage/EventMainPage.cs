/*
 * Runs the main event page. It picks the starting page from the static event holder and keeps one
 * HeadingCollection per page, swapping in a new one when the old one reports that its exit slide
 * is done. It switches to a no-event page when the status manager moves CurrentPage to -2 on a
 * forced reset. Update sets every out flag fresh each frame and reads back input only while
 * nothing is sliding.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using SEngine;
using FendeMex.GenericUI;
using FendeMex.Events.CurrentEvent;

namespace FendeMex.Events.PreBattleDisplay.MainPage
{
	class EventMainPage
	{
		HeadingCollection mainpagecollection;
		
		public Vector2 SidewaysOffset;
		UITextButton backbutton;
		public int CurrentPage;
		int CurrentEventID, PreviousEventID, FutureEventID;

		FendeMex.Events.PreBattleDisplay.Status.PageStatusManager pagestatusmanager;

		bool ShoingNoEvent=false;
		FendeMex.Events.PreBattleDisplay.NoEventPage.NoEventPageManager noeventpagemanager;
		float DelayTimer = 0;

		public EventMainPage(Player player, EventHolder eventholder)
		{
			pagestatusmanager = new Status.PageStatusManager();


			// Page 0 is the active event; with none active the page falls to 1 for a future event,
			// else to -1 for a past one, else stays 0.
			CurrentPage = 0;
			if (!CurrentEventStaticHolder.HasCurrentlyActiveEvent)
			{
				if (CurrentEventStaticHolder.HasEventInTheFuture)
				{
					CurrentPage = 1;
					FutureEventID = CurrentEventStaticHolder.QuickGetEventFrom_FUTURE_CheckFirst(true).Event_ID;
				}
				else if (CurrentEventStaticHolder.HasEventInThePast)
				{
					CurrentPage = -1;
					PreviousEventID = CurrentEventStaticHolder.QuickGetEventFrom_PAST_CheckFirst(true).Event_ID;
				}
			}
			else
			{
				CurrentEventID = CurrentEventStaticHolder.QuickGet_CURRENTLYACTIVE_CheckFirst(true).Event_ID;
			}
			
			DelayTimer = 0;
			mainpagecollection = new HeadingCollection(CurrentPage, player, eventholder, false, true, true);
			SidewaysOffset = new Microsoft.Xna.Framework.Vector2(0, 0);
			backbutton = GenericUI.ButtonGetter.GetBackButton();
		}
		void CreateNewPageWithLerp(int Page, Player player, EventHolder eventholder)
		{
			DelayTimer = 0;
			// The slide direction flag is whether the new index is higher than the old one, so
			// CurrentPage must be overwritten only after this call.
			mainpagecollection = new HeadingCollection(Page, player, eventholder, true, (Page > CurrentPage), false);
			CurrentPage = Page;
		}

		public void ComebackAfterRewardsScreen(Player player)
		{
			mainpagecollection.ComebackAfterRewardsScreen(player, CurrentPage);
		}

		public void UpdateEventMainPage(float DeltaTime, Player player, out bool PressedBack, out bool PressedPlay, EventHolder eventholder, out bool GoToRewardsPage, bool ShowingRewards, Vector2 RewardsOffset, out bool ForceReset, out bool GoToPartyPage)
		{
			PressedBack = false;
			GoToRewardsPage = false;
			ForceReset = false;
			PressedPlay = false;
			GoToPartyPage = false;
			// The status manager can change CurrentPage by reference and raise ForceReset, and the
			// checks below react to that in the same frame.
			pagestatusmanager.UpdatePageStatusManager(ref CurrentPage, DeltaTime, player, ref ForceReset);
			

			if (CurrentPage == -2 & ForceReset)
			{
				noeventpagemanager = new NoEventPage.NoEventPageManager();
				ShoingNoEvent = true;
			}

			if (ForceReset)
			{
				// A forced reset clears the last tried event ID, rebuilds any page above -2
				// without a slide, and sets the network GetEvent flag.
				player.livestats.LastTriedEID = -1;
				DelayTimer = 0;
				if (CurrentPage > -2)
				{
					mainpagecollection = new HeadingCollection(CurrentPage, player, eventholder, false, true, false);	
					ShoingNoEvent = false;
				}
				
				Network.PersistentNetworkManager.GetEvent = true;
			}
			if (ShoingNoEvent)
			{
				noeventpagemanager.UpdateBoEventPage(DeltaTime);
				PressedBack = backbutton.IsClicked(player.player.touchinput, SidewaysOffset, 0, 0, false) || player.inputmap.BackTapped;
			}
			else
			{
				bool goingtonew;
				goingtonew = mainpagecollection.UpdateHeadingCollection(DeltaTime, player, out PressedPlay, out GoToRewardsPage, eventholder, RewardsOffset, pagestatusmanager, out GoToPartyPage);
				// True means the old page has slid beyond 1024 pixels, so the page it chose
				// becomes current and slides in.
				if (goingtonew)
				{
					CreateNewPageWithLerp(mainpagecollection.NextPageIndex, player, eventholder);
				}
				if (!ShowingRewards)
				{
					// Back is read only while this page is at rest and the rewards panel is either
					// at rest or the back input was tapped; while rewards show, back stays false.
					if (SidewaysOffset.X == 0 && (RewardsOffset.X == 0 || player.inputmap.BackTapped))
					{
						PressedBack = backbutton.IsClicked(player.player.touchinput, SidewaysOffset, 0, 0, false);
						if (player.inputmap.BackTapped)
						{
							PressedBack = true;
						}
					}
				}
			}
		}

		public void DrawEventMainPage(SpriteBatch pointspritebatch, Vector2 RewardsOffset, bool ShowingRewardsOrParty)
		{
			if (ShoingNoEvent)
			{
				noeventpagemanager.DrawBoEventPage(pointspritebatch);
			}
			else
			{
				mainpagecollection.DrawHeadingCollection(pointspritebatch, RewardsOffset);
			}
			if (!ShowingRewardsOrParty)
			{
				backbutton.DrawButton(pointspritebatch, SidewaysOffset + RewardsOffset, 1);
			}
		}
	}
}
