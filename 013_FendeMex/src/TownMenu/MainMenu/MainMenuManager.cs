/*
 * Sets up the camp-fire main menu and drives its parts each frame. The statue manager, the
 * merchant reveal manager and the merchant character are updated in that order, with the reveal
 * manager and the merchant passed to each other; only the merchant is drawn here.
 */
namespace FendeMex.TownMenu.MainMenu;

using Microsoft.Xna.Framework.Graphics;
using FendeMex.HeroInfo;
using FendeMex.TownMenu.CampFire;
using FendeMex.VikingCharacters.VillagePeople.TravellingMerchent;

internal class MainMenuManager
{
	internal static TravellingMerchantRevealManager merchantreveal;

	private TravellingMerchantGuy travellingmerchantguy;

	internal static CampFireStatueManager campfirestatue;

	public MainMenuManager(Player player)
	{
		campfirestatue = new CampFireStatueManager(player);
		// Unlike campfirestatue, which each constructor call replaces, the reveal manager is
		// created once and kept by later instances.
		if (merchantreveal == null)
		{
			merchantreveal = new TravellingMerchantRevealManager();
		}
		menuStateManager.menustate = MenuState.CampFire;
		travellingmerchantguy = new TravellingMerchantGuy(player);
	}

	public void KillSpeech()
	{
	}

	public void UpdteMainMenuManager(float DeltaTime, Player player, HSData hsdata)
	{
		campfirestatue.UpdateCampFireStatueManager(player);
		merchantreveal.UpdateTravellingMerchantRevealManager(DeltaTime, player, travellingmerchantguy, hsdata);
		travellingmerchantguy.UpdateTravellingMerchantGuy(DeltaTime, player, merchantreveal);
	}

	public void DrawMainMenuManager(SpriteBatch pointspritebatch)
	{
		travellingmerchantguy.DrawTravellingMerchantGuy(pointspritebatch);
	}
}
