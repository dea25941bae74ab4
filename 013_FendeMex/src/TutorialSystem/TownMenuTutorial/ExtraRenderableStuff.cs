/*
 * Controls an on-screen Swiper for some town tutorial steps, based on the shared static
 * TownTutorialManager.activetowntutorial. The constructor picks the Swiper setup and starting X
 * for the current step. The update method moves it as the step and menu state change, and ends the
 * SwipeBackToPierAfterBuyingBoat step by calling DeactivateTutorial once the pier is shown. The
 * draw method renders it only while it is active and the static BlockUpdateOnSwiper is false.
 */
using Microsoft.Xna.Framework.Graphics;
using FendeMex.GenericUI;
using FendeMex.TownMenu;


namespace FendeMex.TutorialSystem.TownMenuTutorial
{
	class ExtraRenderableStuff
	{
		Swiper swiper;

		/// <summary>
		/// Shared with TownTutorialManager and TownMenuTutorialChecker; while true, the swiper
		/// still updates but is not drawn. The constructor resets it to false, so callers that need
		/// it blocked set it after construction.
		/// </summary>
		internal static bool BlockUpdateOnSwiper = false;

		bool SwiperActive;

		public ExtraRenderableStuff()
		{
			ExtraRenderableStuff.BlockUpdateOnSwiper = false;



			SwiperActive = false;
			// For Introduction the swiper is built but stays inactive until NewShot reports shot
			// 2.
			if(TownTutorialManager.activetowntutorial == ActiveTownTutorial.Introduction)
			{
				swiper = new Swiper(true, false);
			}
			else if (TownTutorialManager.activetowntutorial == ActiveTownTutorial.ShowHintAboveBoatShop)
			{
				swiper = new Swiper(false, true);
				swiper.vLocation.X = 1000;
				SwiperActive = true;
			}
			else if(TownTutorialManager.activetowntutorial == ActiveTownTutorial.SwipeBackToPierAfterBuyingBoat)
			{
				swiper = new Swiper(true, true);
				swiper.vLocation.X = 700;
				SwiperActive = true;
			}
			else if(TownTutorialManager.activetowntutorial == ActiveTownTutorial.ShowMerchantForFirstTime)
			{
				swiper = new Swiper(false, true);
				swiper.vLocation.X = 4200;
				SwiperActive = true;
			}

		}


		public void UpdateExtraRenderableStuff(float DeltaTime, Player player)
		{
			if(SwiperActive == true)
			{
				if(TownTutorialManager.activetowntutorial == ActiveTownTutorial.ShowHintAboveBoatShop)
				{
					// On the pier the swiper is moved to X 3700; leaving the pier turns it off for
					// good in this instance.
					if(menuStateManager.menustate == MenuState.Pier)
					{
						swiper.vLocation.X = 3700;
					}
					else
					{
						SwiperActive = false;
					}
				}
				else if(TownTutorialManager.activetowntutorial == ActiveTownTutorial.SwipeBackToPierAfterBuyingBoat)
				{
					swiper.vLocation.X = 2300;

					if(menuStateManager.menustate == MenuState.Pier)
					{
						//TutorialFinished
						TownTutorialManager.DeactivateTutorial(player);

					}
					// Hidden while the boat yard overlay is open.
					if(TownMenu.BoatYard.BoatYardManager.OverlayIsActive == true)
					{
						BlockUpdateOnSwiper = true;
					}
					else
					{
						BlockUpdateOnSwiper = false;
					}
				}
				
			}

			if (SwiperActive == true)
			{
				swiper.UpdateSwiper(DeltaTime);
			}
		}

		public void NewShot(int Shot)
		{
			if(TownTutorialManager.activetowntutorial == ActiveTownTutorial.Introduction)
			{
				// SetShot raises its counter before calling here, so 2 means the second cue has
				// just been set.
				if(Shot == 2)
				{
					swiper.SetAlpha(false, 0.7f, 0, 1);
					SwiperActive = true;
				}
			}
		}


		public void DrawExtraRenderableStuff(SpriteBatch pointspritebatch)
		{
			if (SwiperActive == true && BlockUpdateOnSwiper == false)
			{
				swiper.DrawSwiper(pointspritebatch);
			}
		}

	}
}
